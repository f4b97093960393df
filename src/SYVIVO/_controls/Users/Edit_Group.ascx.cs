/*
 * Edits one user group in a tabbed form that may be hosted in a container supplying the title, the
 * action buttons and, when modal, its size. LoadGroup fills the fields from the entity context and
 * checks system functions, NewGroup clears them, and Save and Delete run when the container's
 * buttons are clicked. CurrentId, InitLoaded and the ViewState-backed flags carry state across
 * postbacks. LoadGroup always ends in ToggleButtons, which sets the members tab and the permission
 * button from that state. The permission button opens the group permission list in mcPermissions
 * for CurrentId.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SYVIVO.BL.Security;
using DalreRen;
using BL.BIZControls;
using BL.BetterControls;


namespace SYVIVO._controls.Users {
    public partial class Edit_Group : BIZEditControl, IBIZControlDefaultMethods {

        /// <summary>
        /// These overloads have empty bodies, so list loads and typed new-entry calls do nothing in
        /// this control.
        /// </summary>
        public void DefaultListLoad() { }
        public void DefaultListLoad(Guid Id, string loadByType) { }

        public void DefaultEditNew() { NewGroup(); }

        public void DefaultEditNew(Guid Id, string editByType) { }

        public void DefaultEditLoad(Guid Id) { LoadGroup(Id); }

        /// <summary>
        /// Kept in ViewState so it survives postbacks; it reads as true until OnInit stores the
        /// value from mcPermissions.
        /// </summary>
        public bool CanAddPermissionDialog {
            get { return ViewState["CanAddPermissionDialog"] != null ? (bool)ViewState["CanAddPermissionDialog"] : true; }
            set { ViewState["CanAddPermissionDialog"] = value; }
        }

        public string ActiveTab {
            get { return ViewState["ActiveTab"] != null ? (string)ViewState["ActiveTab"] : "group"; }
            set { ViewState["ActiveTab"] = value; }
        }
        protected void Page_Load(object sender, EventArgs e) {
            // Runs on the first request, or while InitLoaded is unset. LoadGroup also sets
            // InitLoaded, so once a group is loaded, postbacks keep the tab the user chose.
            if (!IsPostBack || !InitLoaded) {
                InitLoaded = true;
                SetTabSize = true;
                tabs.ActiveIndex = 0;
            }
        }
        protected override void OnInit(EventArgs e) {
            base.OnInit(e);
            // Container wiring happens only when a container hosts the control, and sizing only
            // when it is modal.
            if (ContainerControl != null) {
                ContainerControl.Title = "Administrera grupp";
                ContainerControl.ButtonsClick += ContainerControl_ButtonsClick;
                ContainerControl.ShowButtons(true, true, true, true);
                if (ModalContainerControl != null) {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    ModalContainerControl.FormScrollStyleChanged += ModalContainerControl_FormScrollStyleChanged;
                }
                // Ties the required-name validator to the container's save group, so Page.IsValid
                // in Save depends on a name being entered.
                val_Name.ValidationGroup = ContainerControl.ValGroupSave;
            }
            // Recomputed on every init, replacing whatever ViewState held.
            CanAddPermissionDialog = mcPermissions.CanAddPopupControl(BIZControl.GroupPermissionList);
            btnPerm.Command += new CommandEventHandler(btnPerm_Command);
        }

        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e) {
            oneFormpart.Attributes["style"] = formscroll.Attributes["style"];
            if (ModalContainerControl != null) {
                if (listUsers.FormScrollControll != null) {
                    listUsers.FormScrollControll.Attributes["style"] = formscroll.Attributes["style"];
                }
                // For a style height of "300px;" this yields "300", so h is 300 before
                // GetScrollHeight adjusts it. The list then gets the adjusted value minus
                // FormPartHeight. If the height does not parse, the list keeps its old height.
                string sh = formscroll.Style["Height"].Replace("px", "").Replace(";", "");
                int h = 0;
                if (int.TryParse(sh, out h)) {
                    h = ModalContainerControl.GetScrollHeight(h, false, false, false);                    
                    if (listUsers.ListScroll != null) {
                        listUsers.ListScroll.Style.Remove(HtmlTextWriterStyle.Height);
                        listUsers.ListScroll.Style.Add(HtmlTextWriterStyle.Height, (h - listUsers.FormPartHeight).ToString() + "px");
                    }
                }
            }
        }
        private void ContainerControl_ButtonsClick(object sender, ActionType actionType) {
            // Save and SaveClose both save. Any other action type is ignored here.
            switch (actionType) {
                case ActionType.Save:
                case ActionType.SaveClose:
                    Save();
                    break;
                case ActionType.Delete:
                    Delete();
                    break;
            }
        }
        private void ToggleButtons() {
            // When the dialog cannot be added, the button is disabled first. The branches below
            // only touch it while the dialog is allowed.
            if (!CanAddPermissionDialog) {
                BaseBL.BtnOpenEnabled(btnPerm, false, ViewState);
            }
            if (CurrentId != Guid.Empty) {
                UserGroupTab.Visible = true;
                if (CanAddPermissionDialog) {
                    if (SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS")) {
                        // The button's enabled state follows the system-group checkbox, but only
                        // for users holding SYS_SYSTEMGROUPS.
                        BaseBL.BtnNeedsDataEnabled(btnPerm, chkIsSystemGroup.Checked, ViewState);
                    } else {
                        BaseBL.BtnPermissionEnabled(btnPerm, false, ViewState);
                    }
                }
            } else {
                // A group without an id has no members, so the members tab is hidden and the first
                // tab is shown.
                tabs.ActiveIndex = 0;
                UserGroupTab.Visible = false;
                if (CanAddPermissionDialog) {
                    BaseBL.BtnNeedsDataEnabled(btnPerm, false, ViewState);
                }
            }
        }
        public void NewGroup() {
            // An empty id makes LoadGroup clear every field and the member list.
            LoadGroup(Guid.Empty);
            tabs.ActiveIndex = 0;            
            UserGroupTab.Visible = false;
        }
        public void LoadGroup(Guid groupId) {
            InitLoaded = true;
            CurrentId = groupId;
            tabs.ActiveIndex = 0;
            // The rights check runs after CurrentId is set, so a refused load still leaves the new
            // id stored.
            if (!SecurityBL.HasSysFunction("SYS_USERGROUPS")) { throw new AccessViolationException("Du har inte rättigheter att admninistrera grupper"); }
            if (groupId != Guid.Empty) {
                SYVIVOEntities ent = BaseBL.GetEnt();
                UserGroup gr = ent.UserGroups.Where(q => q.UserGroupId == groupId).FirstOrDefault<UserGroup>();
                // A group that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (gr == null) { NewGroup(); return; }
                // Users with SYS_SYSTEMGROUPS see the checkbox. Others get an exception for a
                // system group, and the checkbox is hidden for an ordinary group.
                if(SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS")) {
                    chkIsSystemGroup.Visible = true;
                } else {
                    if (gr.IsSystemGroup && !SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS")) {
                        throw new AccessViolationException("Du har inte rättigheter att admninistrera systemgrupper");
                    } else if(!gr.IsSystemGroup && !SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS")) { 
                        chkIsSystemGroup.Visible = false;
                    }
                }                
                txtName.Text = gr.Name;
                txtDescription.Text = gr.Description;
                txtProviderKey.Text = gr.ProviderKey;
                chkIsSystemGroup.Checked = gr.IsSystemGroup;
                // Members are loaded only for a stored group.
                listUsers.LoadByGroup(CurrentId);
            } else {
                chkIsSystemGroup.Visible = SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS");
                txtName.Text = "";
                txtDescription.Text = "";
                txtProviderKey.Text = "";
                chkIsSystemGroup.Checked = false;
                listUsers.Clear();
            }
            ToggleButtons();
        }
        private void Save() {
            if (Page.IsValid) {
                SYVIVOEntities ent = BaseBL.GetEnt();
                UserGroup gr = null;
                // A group that was deleted meanwhile is stored anew.
                if (CurrentId == Guid.Empty || !ent.UserGroups.Any(q => q.UserGroupId == CurrentId)) {
                    // A fresh id is created here, so later saves update this row instead of adding
                    // another.
                    CurrentId = Guid.NewGuid();
                    gr = UserGroup.CreateUserGroup(CurrentId, 0, txtName.Text, chkIsSystemGroup.Checked, false);
                    gr.Description = txtDescription.Text;
                    gr.ProviderKey = txtProviderKey.Text;
                    ent.AddToUserGroups(gr);
                } else {
                    gr = ent.UserGroups.Where(q => q.UserGroupId == CurrentId).FirstOrDefault<UserGroup>();
                    gr.Name = txtName.Text;
                    gr.Description = txtDescription.Text;
                    gr.ProviderKey = txtProviderKey.Text;
                    gr.IsSystemGroup = chkIsSystemGroup.Checked;
                }
                ent.SaveChanges();
                // Reloading refreshes the fields, the member list and the buttons. For a group
                // saved for the first time, CurrentId is now set, so the members tab appears.
                LoadGroup(CurrentId);
            }
        }
        private void Delete() {
            SYVIVOEntities ent = BaseBL.GetEnt();
            var userGroup = ent.UserGroups.Where(q => q.UserGroupId == CurrentId).FirstOrDefault<UserGroup>();
            // Null for a new, unsaved group and for one that is already deleted.
            if (userGroup != null) ent.DeleteObject(userGroup);
            ent.SaveChanges();
        }

        private void btnPerm_Command(object sender, CommandEventArgs e) {
            if (CanAddPermissionDialog) {
                // The check is repeated here because the command handler is attached whether or
                // not the dialog may be added.
                mcPermissions.AddDefaultListLoad(BIZControl.GroupPermissionList, CurrentId, "GROUP");
            }
        }
}
}
