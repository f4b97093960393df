/*
 * Edits one project record in a web form, either inside a container control that supplies the
 * title, a validation group and Save, SaveClose and Delete buttons, or standalone with the fixed
 * "SAVE" validation group. A host opens it through the default-method interface: DefaultEditNew
 * and DefaultEditLoad both go through LoadProject, which fills the fields and stores the project
 * id in CurrentId. Later postbacks from the container's buttons reach Save or Delete, which act on
 * that stored id. Three buttons open the permission, member and task lists for the current
 * project, either in this control's own modal containers or by handing the click to the caller.
 * Their enabled state depends on whether each dialog may be added and whether the project has been
 * saved yet.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using BL.BetterControls;
using DalreRen;

namespace SYVIVO._controls.DemoProject
{
    public partial class Edit_Project : BIZEditControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// Passed with the project id when the task or member list is opened, and when a click is
        /// handed to the caller.
        /// </summary>
        public const string ObjectTypeProject = "PROJECT";
        //Event types used for "handle button click externally"
        public const string EventTypeOpenPermissions = "OPENPERMISSIONS";
        public const string EventTypeOpenProjectMembers = "OPENMEMBERS";
        public const string EventTypeOpenProjectTasks = "OPENTASKS";

        #region Interfacemethods

        public void DefaultListLoad()
        {
            throw new NotImplementedException();
        }

        public void DefaultListLoad(Guid Id, string loadByType)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new project is a blank form, reached by loading Guid.Empty through NewProject.
        /// </summary>
        public void DefaultEditNew()
        {
            NewProject();
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            LoadProject(Id);
        }

        #endregion Interfacemethods

        /// <summary>
        /// This flag and the two below live in ViewState, so the values set in OnInit survive
        /// postbacks. When no value was ever set, as when the control runs without a container,
        /// each reads as true.
        /// </summary>
        public bool CanAddPermissionDialog
        {
            get
            {
                return this.ViewState["CanAddPermissionDialog"] != null ? (bool)this.ViewState["CanAddPermissionDialog"] : true;
            }
            set
            {
                this.ViewState["CanAddPermissionDialog"] = value;
            }
        }
        public bool CanAddTaskDialog
        {
            get
            {
                return this.ViewState["CanAddTaskDialog"] != null ? (bool)this.ViewState["CanAddTaskDialog"] : true;
            }
            set
            {
                this.ViewState["CanAddTaskDialog"] = value;
            }
        }
        public bool CanAddMembersDialog
        {
            get
            {
                return this.ViewState["CanAddMembersDialog"] != null ? (bool)this.ViewState["CanAddMembersDialog"] : true;
            }
            set
            {
                this.ViewState["CanAddMembersDialog"] = value;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ApplySettings runs on the first request, and on a postback where nothing has set
            // InitLoaded yet. LoadProject sets the same flag.
            if (!IsPostBack || !InitLoaded)
            {
                ApplySettings();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Hooking up client events, if this control is used in a ModalContainer
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Administrera projekt";
                //Capturing button clicks on containerControl to make save, check, send and delete functions work.
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                //Checking if containerControl is run within modalcontainercontrol.
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    // The handler copies the scroll wrapper's style onto the inner form part
                    // whenever the modal reports a change.
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // The name validator and the customer selector's required check join the
                // container's save group, so Page.IsValid in Save depends on them.
                valName.ValidationGroup = ContainerControl.ValGroupSave;
                selCustomer.ReqValidationGroup = ContainerControl.ValGroupSave;

                //Visibility needs to take program version into account
                CanAddMembersDialog = mcProjectMembers.CanAddPopupControl(BIZControl.DEMOProjectMemberList);
                // ToggleButtons later reads these stored flags, so a dialog that cannot be added
                // leaves its button out of the data-dependent step.
                CanAddPermissionDialog = mcPermissions.CanAddPopupControl(BIZControl.ObjectRoleList);
                CanAddTaskDialog = mcTasks.CanAddPopupControl(BIZControl.DEMOProjectTaskList);
            }
            else
            {
                // Without a container the Can flags are not set here and keep their default of
                // true.
                valName.ValidationGroup = "SAVE";
                selCustomer.ReqValidationGroup = "SAVE";
            }

            // Click handlers are attached in OnInit on every request, postbacks included, so that
            // the button events are raised.
            btnPermission.Click += new EventHandler(btnPermission_Click);
            btnProjectMembers.Click += new EventHandler(btnProjectMembers_Click);
            btnTasks.Click += new EventHandler(btnTasks_Click);
        }

        public void ApplySettings()
        {
            InitLoaded = true;
        }

        private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            oneFormpart.Attributes["style"] = formscroll.Attributes["style"];
        }

        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Save and SaveClose both store the form, and this control does not close itself. Any
            // other action type does nothing here.
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }

        private void btnTasks_Click(object sender, EventArgs e)
        {
            // All three open buttons follow this pattern. With HandleButtonClick set, the caller
            // receives this control, the project id and an event type such as OPENTASKS, and
            // decides what to open. Otherwise the list opens in this control's own modal
            // container, filtered by the project id.
            if (HandleButtonClick) //Propagate event to caller.
            {
                CallHandledButtonClick(this, CurrentId, Edit_Project.ObjectTypeProject, Edit_Project.EventTypeOpenProjectTasks);
            }
            else
            {
                mcTasks.AddDefaultListLoad(BIZControl.DEMOProjectTaskList, CurrentId, ObjectTypeProject);
            }
        }

        private void btnProjectMembers_Click(object sender, EventArgs e)
        {
            if (HandleButtonClick) //Propagate event to caller.
            {
                CallHandledButtonClick(this, CurrentId, Edit_Project.ObjectTypeProject, Edit_Project.EventTypeOpenProjectMembers);
            }
            else
            {
                mcProjectMembers.AddDefaultListLoad(BIZControl.DEMOProjectMemberList, CurrentId, ObjectTypeProject);
            }
        }

        private void btnPermission_Click(object sender, EventArgs e)
        {
            if (HandleButtonClick) //Propagate event to caller.
            {
                CallHandledButtonClick(this, CurrentId, Edit_Project.ObjectTypeProject, Edit_Project.EventTypeOpenPermissions);
            }
            else
            {
                // Unlike tasks and members, the permission list is keyed by the Project type's
                // full name instead of the "PROJECT" constant.
                mcPermissions.AddDefaultListLoad(BIZControl.ObjectRoleList, CurrentId, typeof(Project).FullName);
            }
        }

        /// <summary>
        /// Sets the enabled state in two passes through BaseBL together with the ViewState. The
        /// first pass uses whether each dialog may be added. The second pass runs for allowed
        /// dialogs only and uses whether a saved project exists. For example, a new project has
        /// CurrentId equal to Guid.Empty, so allowed buttons get false in the second pass; once
        /// Save assigns an id, the same buttons get true.
        /// </summary>
        private void ToggleButtons()
        {
            //Open buttons are independent of the row count - depending on the BIZ control class provided
            BaseBL.BtnOpenEnabled(btnPermission, CanAddPermissionDialog, ViewState);
            BaseBL.BtnOpenEnabled(btnProjectMembers, CanAddMembersDialog, ViewState);
            BaseBL.BtnOpenEnabled(btnTasks, CanAddTaskDialog, ViewState);

            if (CurrentId != Guid.Empty)
            {
                if (CanAddPermissionDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnPermission, true, ViewState);
                }
                if (CanAddMembersDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnProjectMembers, true, ViewState);
                }
                if (CanAddTaskDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnTasks, true, ViewState);
                }
            }
            else
            {
                if (CanAddPermissionDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnPermission, false, ViewState);
                }
                if (CanAddMembersDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnProjectMembers, false, ViewState);
                }
                if (CanAddTaskDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnTasks, false, ViewState);
                }
            }
        }

        public void NewProject()
        {
            LoadProject(Guid.Empty);
        }

        /// <summary>
        /// Guid.Empty clears the form for a new project.
        /// </summary>
        public void LoadProject(Guid projectId)
        {
            // Setting InitLoaded keeps Page_Load from calling ApplySettings on later postbacks.
            // CurrentId is what Save, Delete and the open buttons use afterwards.
            InitLoaded = true;
            CurrentId = projectId;
            if (CurrentId != Guid.Empty)
            {
                // Each operation takes its entity context from BaseBL.GetEnt and looks the project
                // up by CurrentId.
                SYVIVOEntities entities = BaseBL.GetEnt();
                var project = entities.Projects.FirstOrDefault(q => q.ProjectId == CurrentId);
                // A project that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (project == null) { LoadProject(Guid.Empty); return; }

                txtName.Text = project.Name;
                txtDescription.Text = project.Description;
                // The selector's setter also keeps this id, so the customer is reselected when its
                // list is rebuilt.
                selCustomer.SelectedId = project.CustomerId;
            }
            else
            {
                txtName.Text = "";
                txtDescription.Text = "";
                // Guid.Empty matches the selector's placeholder item, so no customer is chosen.
                selCustomer.SelectedId = Guid.Empty;
            }

            // This runs last so the buttons see the CurrentId set above.
            ToggleButtons();
        }

        private void Save()
        {
            // When any validator fails, nothing is written and the entered values stay in the
            // form.
            if (Page.IsValid)
            {
                SYVIVOEntities entities = BaseBL.GetEnt();
                Project project = null;
                // A project that was deleted meanwhile is stored anew.
                if (CurrentId == Guid.Empty || !entities.Projects.Any(q => q.ProjectId == CurrentId))
                {
                    // A fresh id is generated even when a loaded project was deleted meanwhile, so
                    // the stored copy gets a new id, not the one it was loaded with.
                    CurrentId = Guid.NewGuid();
                    // Name and customer go into CreateProject, and the description is set on the
                    // created object afterwards.
                    project = Project.CreateProject(CurrentId, txtName.Text, selCustomer.SelectedId);
                    project.Description = txtDescription.Text;

                    entities.Projects.AddObject(project);
                    entities.SaveChanges();
                }
                else
                {
                    // An existing project is changed on the entity fetched from this context, and
                    // a single SaveChanges writes all three fields.
                    project = entities.Projects.FirstOrDefault(q => q.ProjectId == CurrentId);
                    project.Name = txtName.Text;
                    project.Description = txtDescription.Text;
                    project.CustomerId = selCustomer.SelectedId;

                    entities.SaveChanges();
                }
                // After the first save CurrentId is no longer empty, so this call turns the
                // data-dependent buttons on.
                ToggleButtons();
            }
        }

        private void Delete()
        {
            if (CurrentId != Guid.Empty) //Should never be empty - as delete should only be possible then
            {
                SYVIVOEntities entities = BaseBL.GetEnt();
                var project = entities.Projects.FirstOrDefault(q => q.ProjectId == CurrentId);

                // Whether related tasks or members block the delete or go with it depends on the
                // entity model; SaveChanges throws if the store refuses. Null when the project is
                // already deleted, e.g. by another user.
                if (project != null) entities.DeleteObject(project);
                // SaveChanges also runs when the project was already gone, in which case no delete
                // is pending.
                entities.SaveChanges();
            }
        }

    }
}
