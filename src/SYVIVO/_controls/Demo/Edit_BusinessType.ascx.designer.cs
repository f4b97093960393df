namespace SYVIVO._controls.Demo {
    
    
    public partial class Edit_BusinessType {
        
        /// <summary>
        /// pnlInfo control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        
        /// <summary>
        /// btnInfo_BalloonPopupExtender control.
        /// </summary>
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        
        /// <summary>
        /// btnInfo control.
        /// </summary>
        protected global::BL.BetterControls._Button btnInfo;
        
        /// <summary>
        /// formscroll control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        
        /// <summary>
        /// txtName control.
        /// </summary>
        protected global::BL.BetterControls._Textbox txtName;
        
        /// <summary>
        /// valName control.
        /// </summary>
        protected global::BL.BetterControls._RequiredFieldValidator valName;
    }
}
