namespace SYVIVO._admin {

    public partial class Roles {

        protected global::BL.BIZControls.PageContainer pControl;
    }
}
