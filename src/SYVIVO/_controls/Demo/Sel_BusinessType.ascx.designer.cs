namespace SYVIVO._controls.Demo
{
    public partial class Sel_BusinessType
    {
        protected global::System.Web.UI.WebControls.Label lbl;

        protected global::System.Web.UI.WebControls.DropDownList ddl;

        protected global::BL.BetterControls._Button btnOpen;

        protected global::BL.BetterControls._RequiredFieldValidator reqVal;

        protected global::BL.BIZControls.ModalContainer mContainer;
    }
}
