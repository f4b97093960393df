namespace SYVIVO._controls.Security {
    
    
    public partial class List_Roles {
        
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
        /// btnNew control.
        /// </summary>
        protected global::BL.BetterControls._Button btnNew;
        
        /// <summary>
        /// btnAction control.
        /// </summary>
        protected global::BL.BetterControls._Button btnAction;
        
        /// <summary>
        /// ddlAction control.
        /// </summary>
        protected global::BL.BetterControls._DropDownList ddlAction;
        
        /// <summary>
        /// formscroll control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        
        /// <summary>
        /// txtSearchName control.
        /// </summary>
        protected global::BL.BetterControls._Textbox txtSearchName;
        
        /// <summary>
        /// btnSearch control.
        /// </summary>
        protected global::BL.BetterControls._Button btnSearch;
        
        /// <summary>
        /// lv control.
        /// </summary>
        protected global::System.Web.UI.WebControls.ListView lv;
        
        /// <summary>
        /// mcRole control.
        /// </summary>
        protected global::BL.BIZControls.ModalContainer mcRole;
    }
}
