namespace BL.BIZControls
{
    public partial class ActionDropDown
    {
        protected global::BL.BetterControls._Button btnAction;
        protected global::BL.BetterControls._DropDownList ddlAction;
    }
}
