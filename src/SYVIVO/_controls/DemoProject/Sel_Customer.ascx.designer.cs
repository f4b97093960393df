namespace SYVIVO._controls.DemoProject
{
    public partial class Sel_Customer
    {
        protected global::System.Web.UI.WebControls.Label lbl;

        protected global::System.Web.UI.WebControls.DropDownList ddl;

        protected global::BL.BetterControls._Button btnOpen;

        protected global::BL.BetterControls._RequiredFieldValidator reqVal;

        protected global::BL.BIZControls.ModalContainer mContainer;
    }
}
