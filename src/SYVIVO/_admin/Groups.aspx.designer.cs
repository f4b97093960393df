namespace SYVIVO._admin {
    
    
    public partial class Groups {
        
        /// <summary>
        /// pControl control.
        /// </summary>
        protected global::BL.BIZControls.PageContainer pControl;
    }
}
