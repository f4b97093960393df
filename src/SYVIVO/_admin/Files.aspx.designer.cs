namespace SYVIVO._admin {
    
    
    /// <summary>
    /// Files class.
    /// </summary>
    /// <remarks>
    /// Auto-generated partial class. Do not modify.
    /// </remarks>
    public partial class Files {
        
        /// <summary>
        /// pcControl control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BL.BIZControls.PageContainer pcControl;
        
        /// <summary>
        /// mcControl control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::BL.BIZControls.ModalContainer mcControl;
    }
}
