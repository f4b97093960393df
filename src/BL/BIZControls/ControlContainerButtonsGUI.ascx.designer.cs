namespace BL.BIZControls
{
    public partial class ControlContainerButtonsGUI
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ButtonsDiv;
        protected global::BL.BetterControls._Button btnDelClose;
        protected global::BL.BetterControls._Button btnOK;
        protected global::BL.BetterControls._Button btnDo;
        protected global::BL.BetterControls._Button btnCancel;
    }
}
