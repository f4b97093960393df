namespace SYVIVO._controls.Users {

    public partial class Edit_Group {

        protected global::System.Web.UI.WebControls.Panel pnlInfo;

        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;

        protected global::BL.BetterControls._ZurbTab tabs;

        protected global::BL.BetterControls._ZurbTabsContainer _ZurbTabItem1;

        protected global::BL.BetterControls._ZurbTabItem GroupTab;

        protected global::BL.BetterControls._Button btnInfo;

        protected global::BL.BetterControls._Button btnPerm;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl oneFormpart;

        protected global::BL.BetterControls._Textbox txtName;

        protected global::BL.BetterControls._RequiredFieldValidator val_Name;

        protected global::BL.BetterControls._Textbox txtDescription;

        protected global::BL.BetterControls._Textbox txtProviderKey;

        protected global::BL.BetterControls._CheckBox chkIsSystemGroup;

        protected global::BL.BetterControls._ZurbTabItem UserGroupTab;

        protected ListConnectedUsers listUsers;

        protected global::BL.BIZControls.ModalContainer mcPermissions;
    }
}
