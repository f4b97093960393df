namespace SYVIVO._controls.Files
{
    public partial class Edit_File
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BetterControls._Button bntFileOpen;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;
        protected global::BL.BetterControls._Textbox txtName;
        protected global::BL.BetterControls._RequiredFieldValidator val_Name;
    }
}
