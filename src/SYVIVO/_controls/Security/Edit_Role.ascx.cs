/*
 * Edits one security role inside a ControlContainerBase host. Container buttons arrive through
 * ButtonsClick and become Save or Delete, and CurrentId holds the role shown, with an empty GUID
 * meaning a role not yet stored. OnInit wires the container, the name validator's group and the
 * permissions button on every request, and DefaultEditNew and DefaultEditLoad both end in
 * LoadRole. The permissions button opens the role's permission list in mcPermissions or hands the
 * request to the host, and ToggleButtons enables it only for a saved role.
 */
using System;
using System.Linq;
using DalreRen;
using BL.BetterControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL.BIZControls;

namespace SYVIVO._controls.Security
{
    public class Edit_Role : BIZEditControl, IBIZControlDefaultMethods
    {
        #region Constants

        /// <summary>
        /// Object type sent with the role id when the permissions button is pressed.
        /// </summary>
        public const string ObjectTypeRole = "ROLE";
        public const string EventTypeOpenPermissions = "OPENPERMISSIONS";

        #endregion

        #region Controls

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected _Button btnPerm;
        protected HtmlGenericControl formscroll;
        protected HtmlGenericControl oneFormpart;
        protected _Textbox txtName;
        protected _RequiredFieldValidator val_Name;
        protected _Textbox txtComment;
        protected ModalContainer mcPermissions;

        #endregion

        #region Control Flow

        public void DefaultListLoad()
        {
            throw new NotImplementedException();
        }

        public void DefaultListLoad(Guid Id, string loadByType)
        {
            throw new NotImplementedException();
        }

        public void DefaultEditNew()
        {
            NewRole();
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            LoadRole(Id);
        }

        #region properties

        /// <summary>
        /// Defaults to true; OnInit sets it from mcPermissions only when the control is hosted in a
        /// container.
        /// </summary>
        public bool CanAddPermissionDialog
        {
            get { return ViewState["CanAddPermissionDialog"] != null ? (bool)ViewState["CanAddPermissionDialog"] : true; }
            set { ViewState["CanAddPermissionDialog"] = value; }
        }

        #endregion
        #endregion

        #region controlscripts

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the control as initialised on the first request, or whenever no load method
            // has set InitLoaded yet.
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Administrera roll";
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                // setup modal container size
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;

                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // Ties the required-name check to the container's save group, e.g. Edit_Role_SAVE
                // when the contained runtime type has that name.
                val_Name.ValidationGroup = ContainerControl.ValGroupSave;

                // setup nested modal controls
                CanAddPermissionDialog = mcPermissions.CanAddPopupControl(BIZControl.RolePermissionList);
            }
            else
            {
                // There is no container to provide a prefix, so the fixed SAVE group applies.
                val_Name.ValidationGroup = "SAVE";
            }

            // Subscribed on every init because handlers are not kept across requests.
            btnPerm.Command += new CommandEventHandler(btnPerm_Command);
        }

        private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            this.oneFormpart.Attributes["style"] = this.formscroll.Attributes["style"];
        }

        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }

        /// <summary>
        /// With HandleButtonClick set, the role id, ROLE and OPENPERMISSIONS go to the host.
        /// Otherwise the role permission list loads into mcPermissions for this role.
        /// </summary>
        private void btnPerm_Command(object sender, CommandEventArgs e)
        {
            if (HandleButtonClick)
                CallHandledButtonClick(this, CurrentId, ObjectTypeRole, EventTypeOpenPermissions);
            else
                mcPermissions.AddDefaultListLoad(BIZControl.RolePermissionList, CurrentId, ObjectTypeRole);
        }

        /// <summary>
        /// The open state follows CanAddPermissionDialog. When that dialog is allowed, needs-data
        /// is enabled only for a stored role: after NewRole it stays disabled until Save gives
        /// CurrentId a fresh GUID.
        /// </summary>
        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnPerm, CanAddPermissionDialog, ViewState);

            if (CurrentId != Guid.Empty)
            {
                if (CanAddPermissionDialog) BaseBL.BtnNeedsDataEnabled(btnPerm, true, ViewState);
            }
            else
            {
                if (CanAddPermissionDialog) BaseBL.BtnNeedsDataEnabled(btnPerm, false, ViewState);
            }
        }

        #endregion

        #region methods

        public void NewRole()
        {
            LoadRole(Guid.Empty);
        }

        public void LoadRole(Guid roleId)
        {
            // InitLoaded and CurrentId are set before any lookup, so the state is correct even for
            // an empty id, which clears both text boxes.
            InitLoaded = true;
            CurrentId = roleId;

            if (CurrentId != Guid.Empty)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Role role = ent.Roles.Where(q => q.RoleId == CurrentId).FirstOrDefault();
                // A role that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (role == null) { NewRole(); return; }
                txtName.Text = role.Name;
                txtComment.Text = role.Comment;
            }
            else
            {
                txtName.Text = "";
                txtComment.Text = "";
            }

            // Called on both paths so the permissions button matches the role shown.
            ToggleButtons();
        }

        private void Save()
        {
            // Nothing is stored when any validator, such as the required name, fails.
            if (Page.IsValid)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Role role = null;

                // A role that was deleted meanwhile is stored anew.
                if (CurrentId == Guid.Empty || !ent.Roles.Any(q => q.RoleId == CurrentId))
                {
                    CurrentId = Guid.NewGuid();
                    // The new role gets a freshly generated id, which replaces the empty or stale
                    // one, and takes its name from the form.
                    role = Role.CreateRole(CurrentId, 0, txtName.Text);
                    role.Comment = txtComment.Text;
                    ent.AddToRoles(role);
                    ent.SaveChanges();
                }
                else
                {
                    role = ent.Roles.Where(q => q.RoleId == CurrentId).FirstOrDefault();
                    role.Name = txtName.Text;
                    role.Comment = txtComment.Text;
                    ent.SaveChanges();
                }
                // Updates the permissions button, which a newly inserted role now qualifies for.
                ToggleButtons();
            }
        }

        private void Delete()
        {
            // An unsaved form has nothing to delete.
            if (CurrentId != Guid.Empty)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Role role = ent.Roles.Where(q => q.RoleId == CurrentId).FirstOrDefault();
                // Null when the role is already deleted, e.g. by a second press or another user.
                if (role != null) ent.DeleteObject(role);
                ent.SaveChanges();
            }
        }

        #endregion
    }
}
