namespace BL.BIZControls
{
    public partial class ModalContainer
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Container;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ModalPopupBG;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ModalDialog_t;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ModalDialog_l;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ModalDialog_wh;

        protected global::System.Web.UI.HtmlControls.HtmlInputHidden ModalDialog_ww;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ModalDialog;

        protected global::System.Web.UI.WebControls.Literal litTitle;

        protected global::System.Web.UI.WebControls.Button ModalDialog_Close;

        protected global::System.Web.UI.WebControls.PlaceHolder phControl;

        protected global::BL.BIZControls.ControlContainerButtonsGUI btnGUI;
    }
}
