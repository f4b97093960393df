namespace SYVIVO._admin
{
    public partial class User
    {
        protected global::BL.BIZControls.PageContainer pControl;
    }
}
