namespace SYVIVO._controls.Files
{
    public partial class Pick_Folder
    {
        protected global::System.Web.UI.WebControls.Label lbl;
        protected global::System.Web.UI.WebControls.DropDownList ddl;
        protected global::BL.BetterControls._Button btnOpen;
        protected global::BL.BetterControls._RequiredFieldValidator reqVal;
        protected global::BL.BIZControls.ModalContainer mContainer;
    }
}
