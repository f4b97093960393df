namespace SYVIVO.Site.Project
{
    public partial class Default
    {
        protected global::BL.BIZControls.PageContainer pcProjects;
    }
}
