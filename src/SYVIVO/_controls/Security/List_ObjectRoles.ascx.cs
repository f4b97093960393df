/*
 * Lists the users and groups that hold roles on one object, deletes the rows the user checks, and
 * connects newly picked users or groups to a chosen role. The object is set by LoadObjectRoles,
 * which DefaultListLoad calls. It stores the object id and type string and looks up ObjectTypeId,
 * so it must run before deleting or saving, since both filter on those ViewState values. Users and
 * groups are picked in two modal containers whose list controls raise ListSelect into UserSelect
 * and GroupSelect. These gather ids in ViewState lists until the container's Save button runs
 * Save, which inserts the missing role rows and reloads the list.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using System.Collections.Generic;
using BL.BetterControls;

namespace SYVIVO._controls.Security
{
    public partial class List_ObjectRoles : BIZListControl, IBIZControlDefaultMethods
    {
        #region IBIZControl Members

        public void DefaultListLoad()
        {
        }

        /// <summary>
        /// The loadByType value becomes the object type string that LoadObjectRoles matches against
        /// ObjectTypes, so an unknown type makes this call throw ArgumentException.
        /// </summary>
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            LoadObjectRoles(Id, loadByType);
        }

        public void DefaultEditNew()
        {
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
        }

        public void DefaultEditLoad(Guid Id)
        {
        }
        #endregion

        #region Properties
        private bool CanAddRoles
        {
            // Reads as true until something stores a value; OnInit stores one only when a
            // ContainerControl exists.
            get { return ViewState["CanAddRoles"] != null ? (bool)ViewState["CanAddRoles"] : true; }
            set { ViewState["CanAddRoles"] = value; }
        }

        private Guid ObjectId
        {
            // Stays Guid.Empty until LoadObjectRoles runs, and the delete and save queries filter
            // on whatever value is stored here.
            get { return ViewState["ObjectId"] != null ? (Guid)ViewState["ObjectId"] : Guid.Empty; }
            set { ViewState["ObjectId"] = value; }
        }

        private string ObjectTypeString
        {
            get { return ViewState["ObjectTypeString"] != null ? (string)ViewState["ObjectTypeString"] : ""; }
            set { ViewState["ObjectTypeString"] = value; }
        }

        /// <summary>
        /// Resolved from ObjectTypeString in LoadObjectRoles; together with ObjectId it identifies
        /// which role rows belong to the loaded object.
        /// </summary>
        public Guid ObjectTypeId
        {
            get { return ViewState["ObjectTypeId"] != null ? (Guid)ViewState["ObjectTypeId"] : Guid.Empty; }
            set { ViewState["ObjectTypeId"] = value; }
        }

        /// <summary>
        /// Gets or sets the info about selected groups in form
        /// </summary>
        private List<Guid> SelectedGroups
        {
            get
            {
                // The list is created on first read and kept in ViewState, so Add calls on the
                // returned list change the stored entry, and assigning null resets it to an empty
                // list on the next read.
                if (ViewState["SelectedGroups"] == null)
                {
                    ViewState["SelectedGroups"] = new List<Guid>();
                }

                return (List<Guid>)ViewState["SelectedGroups"];
            }
            set
            {
                ViewState["SelectedGroups"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the info about selected users in form
        /// </summary>
        private List<Guid> SelectedUsers
        {
            get
            {
                if (ViewState["SelectedUsers"] == null)
                {
                    ViewState["SelectedUsers"] = new List<Guid>();
                }

                return (List<Guid>)ViewState["SelectedUsers"];
            }
            set
            {
                ViewState["SelectedUsers"] = value;
            }
        }

        /// <summary>
        /// Set in lv_LayoutCreated and null until the ListView layout exists, which is why LoadList
        /// checks it before clamping the page.
        /// </summary>
        private DataPager _DataPager;

        #endregion


        /// <summary>
        /// Loads the basic elements needed for this control
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Adds the two action items only on the first request or while InitLoaded is false;
            // LoadList also sets InitLoaded, so later postbacks do not add the items a second
            // time.
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
                FillActionList();
            }

            // Event subscriptions do not survive postbacks, so the selection handlers are attached
            // again on every load, and each is skipped while its contained list control is null.
            if (mcUsers.ContainedListControl != null)
            {
                mcUsers.ContainedListControl.ListSelect += new BIZListControl.SelectedChanged(UserSelect);
            }

            if (mcGroups.ContainedListControl != null)
            {
                mcGroups.ContainedListControl.ListSelect += new BIZListControl.SelectedChanged(GroupSelect);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            ActionDropDown = ddlAction;
            ListControl = lv;
            SetFormPartHeight(3);
            MultipleSelect = true;
            base.OnInit(e);
            // The base class's request for data is answered by LoadList, and the sorting flag is
            // passed through unchanged.
            this.NeedsData += new NeedsDataHandler(List_NeedsData);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Kopplade roller";
                ContainerControl.ButtonsClick += new global::BL.BIZControls.ButtonsHandler(ContainerControl_ButtonsClick);
                // Starts with the full button set; ToggleButtons switches to the reduced set
                // (false, true, false, false) when roles cannot be added.
                ContainerControl.ShowButtons(true, true, true, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // Adding roles is allowed only when both the user popup and the group popup may be
                // opened.
                CanAddRoles = mcUsers.CanAddPopupControl(BIZControl.UserList) && mcGroups.CanAddPopupControl(BIZControl.GroupList);
                // Puts the role selector's required check in the container's save validation
                // group.
                selRole.ReqValidationGroup = ContainerControl.ValGroupSave;
            }

            mcUsers.ModalClosing += new global::BL.BIZControls.ModalControlClosing(mcUsers_ModalClosing);
            mcGroups.ModalClosing += new global::BL.BIZControls.ModalControlClosing(mcGroups_ModalClosing);

            mcUsers.UnLoadControlOnClose = true;
            mcGroups.UnLoadControlOnClose = true;

            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);
            lv.LayoutCreated += new EventHandler(lv_LayoutCreated);
            btnSelGroups.Command += new CommandEventHandler(btnSelGroups_Command);
            btnSelUsers.Command += new CommandEventHandler(btnSelUsers_Command);
        }

        private void FillActionList()
        {
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        /// <summary>
        /// Switches between the connect area with the full button set and the alternate placeholder
        /// with the reduced set, depending on CanAddRoles.
        /// </summary>
        private void ToggleButtons()
        {
            if (CanAddRoles)
            {
                phConnect.Visible = true;
                phHideConnect.Visible = false;

                if (ContainerControl != null)
                {
                    ContainerControl.ShowButtons(true, true, true, false);
                }
            }
            else
            {
                phConnect.Visible = false;
                phHideConnect.Visible = true;

                if (ContainerControl != null)
                {
                    ContainerControl.ShowButtons(false, true, false, false);
                }
            }
        }

        #region Event Handlers

        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {

        }

        private void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Only Save and SaveClose store the pending connections; other action types are
            // ignored here.
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (ddlAction.SelectedValue != "-")
            {
                // Each DataKey is read by position: index 0 is the user or group id, index 1 the
                // "USER" or "GROUP" type, and index 2 the role id.
                List<DataKey> items = lv.GetSelectedDataKeys("chkSel");
                var ent = BaseBL.GetEnt();
                if (ddlAction.SelectedValue == "DEL")
                {
                    foreach (DataKey item in items)
                    {
                        var objectId = Guid.Parse(item.Values[0].ToString());
                        var type = item.Values[1].ToString();
                        var roleId = Guid.Parse(item.Values[2].ToString());

                        if (type == "USER")
                        {
                            // Deletes the user's role on the loaded object only.
                            var user = ent.ObjectUserRoles
                                         .Where(q => q.UserId == objectId && q.RoleId == roleId && q.ObjectId == ObjectId && q.ObjectTypeId == ObjectTypeId)
                                         .FirstOrDefault();
                            // Each deletion only marks an entity, and nothing reaches the store
                            // until SaveChanges after the loop, so all checked rows are removed in
                            // one save.
                            ent.DeleteObject(user);
                        }
                        else if (type == "GROUP")
                        {
                            // Group rows are matched on UserGroupId as well as the role and the
                            // loaded object and type.
                            var group = ent.ObjectGroupRoles
                                           .Where(q => q.UserGroupId == objectId && q.RoleId == roleId && q.ObjectId == ObjectId && q.ObjectTypeId == ObjectTypeId)
                                           .FirstOrDefault();
                            ent.DeleteObject(group);
                        }
                    }
                }

                ent.SaveChanges();
            }

            // Rebinds even when the placeholder action "-" was chosen.
            LoadList(false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Clears every ViewState key this control uses and binds an empty source, so rows and
        /// pending selections from an earlier object do not remain.
        /// </summary>
        private void ResetIdProperties()
        {
            ObjectId = Guid.Empty;
            ObjectTypeString = "";
            ObjectTypeId = Guid.Empty;
            SelectedGroups = null;
            SelectedUsers = null;
            lv.DataSource = null;
            lv.DataBind();
        }

        #endregion

        #region Public Methods

        public void LoadObjectRoles(Guid objectId, string objectTypeName)
        {
            // Resetting first keeps selections picked for another object from being saved against
            // this one.
            ResetIdProperties();

            ObjectId = objectId;
            ObjectTypeString = objectTypeName;

            var ent = BaseBL.GetEnt();
            // Takes the first ObjectTypes row whose TypeString equals the given name.
            var objTyp = ent.ObjectTypes.Where(q => q.TypeString == ObjectTypeString)
                                        .FirstOrDefault();
            if (objTyp != null)
            {
                ObjectTypeId = objTyp.ObjectTypeId;
            }
            else
            {
                // ObjectId and ObjectTypeString are already stored when this throws, while
                // ObjectTypeId remains Guid.Empty.
                throw new ArgumentException("Det finns ingen objekttyp registrerad för detta objekt (" + ObjectTypeString + "). "
                                          + "Kontrollera parameter och konfigurering.", "ObjectTypeString");
            }

            // Passing true skips the ReSort step in LoadList.
            LoadList(true);
        }

        public void Clear()
        {
            ResetIdProperties();
        }

        private void LoadList(bool sorting)
        {
            InitLoaded = true;
            
            var ent = BaseBL.GetEnt();
            // ToArray runs the stored procedure once, so the Count calls below are array lengths
            // and do not query again.
            var query = ent.Security_GetObjectRoles(ObjectId, ObjectTypeString).ToArray();

            if (_DataPager != null)
            {
                // Moves the pager back when rows disappeared under the current page. For example,
                // with 20 rows, PageSize 10 and StartRowIndex 20, the start becomes 10; with 5
                // rows, 5 − 10 gives −5, which is raised to 0.
                if (query.Count() <= _DataPager.StartRowIndex)
                {
                    int newStartRowIndex = query.Count() - _DataPager.PageSize;
                    if (newStartRowIndex < 0) newStartRowIndex = 0;
                    _DataPager.SetPageProperties(newStartRowIndex, _DataPager.PageSize, true);
                }
            }

            lv.DataSource = query;
            lv.DataBind();
            // After a rebind that was not caused by sorting, the sort stored in ViewState is
            // applied again.
            if (!sorting) SortHelper.ReSort(lv, this.ViewState);

            // With no pending users or groups, the selection box is emptied and its tooltip is
            // set.
            if (SelectedGroups.Count > 0 || SelectedUsers.Count > 0)
            {
            }
            else
            {
                txtConSelected.ToolTip = "Inget valt";
                txtConSelected.Text = "";
            }
        }

        #endregion

        #region List Event Handlers
        private void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            // The Literal "lit4" shows "Användare" for IdType "USER" and "Grupp" for every other
            // value.
            var lit = (Literal)e.Item.FindControl("lit4");
            string type = DataBinder.Eval(e.Item.DataItem, "IdType").ToString();
            lit.Text = type == "USER" ? "Användare" : "Grupp";
        }

        private void lv_LayoutCreated(object sender, EventArgs e)
        {
            // The pager is located inside the ListView layout, so it can only be found once the
            // layout has been created.
            _DataPager = (DataPager)lv.FindControl("pager");
        }

        #endregion

        #region Role Connection
        /// <summary>
        /// Builds a row for each pending group and user with the role chosen in selRole, and adds
        /// it only when no row with the same object, type, member and role already exists. All of
        /// them are saved together, then the pending lists are cleared and the list is reloaded.
        /// </summary>
        private void Save()
        {
            var ent = BaseBL.GetEnt();
            var roleId = selRole.SelectedId;

            if (SelectedGroups.Count > 0)
            {
                foreach (var groupId in SelectedGroups)
                {
                    // Existing group roles for this object are fetched again for every selected
                    // group before that group's duplicate check.
                    var allGroupRoles = ent.ObjectGroupRoles.Where(q => q.ObjectId == ObjectId && q.ObjectTypeId == ObjectTypeId).ToList();

                    var newGroupRole = DalreRen.ObjectGroupRole.CreateObjectGroupRole(ObjectId, ObjectTypeId, groupId, roleId);
                    if (!allGroupRoles.Exists(q => q.ObjectId == newGroupRole.ObjectId
                                                && q.ObjectTypeId == newGroupRole.ObjectTypeId
                                                && q.UserGroupId == newGroupRole.UserGroupId
                                                && q.RoleId == newGroupRole.RoleId))
                    {
                        ent.ObjectGroupRoles.AddObject(newGroupRole);
                    }
                }
            }

            if (SelectedUsers.Count > 0)
            {
                // Existing user roles are fetched once, before the loop, and the loop's duplicate
                // check uses that list.
                var allUserRoles = ent.ObjectUserRoles.Where(q => q.ObjectId == ObjectId && q.ObjectTypeId == ObjectTypeId).ToList();

                foreach (var userId in SelectedUsers)
                {
                    var newUserRole = DalreRen.ObjectUserRoles.CreateObjectUserRoles(ObjectId, ObjectTypeId, userId, roleId);
                    if (!allUserRoles.Exists(q => q.ObjectId == newUserRole.ObjectId
                                               && q.ObjectTypeId == newUserRole.ObjectTypeId
                                               && q.UserId == newUserRole.UserId
                                               && q.RoleId == newUserRole.RoleId))
                    {
                        ent.ObjectUserRoles.AddObject(newUserRole);
                    }
                }
            }

            ent.SaveChanges();

            // Clearing the pending lists keeps a later Save from adding the same connections
            // again; because both counts read as zero, LoadList then empties the selection box.
            SelectedGroups = null;
            SelectedUsers = null;
            LoadList(false);
        }

        void btnSelUsers_Command(object sender, CommandEventArgs e)
        {
            if (CanAddRoles)
            {
                // Opens the user list popup only while adding roles is allowed.
                mcUsers.AddDefaultListLoad(BIZControl.UserList, true);
            }
        }

        void btnSelGroups_Command(object sender, CommandEventArgs e)
        {
            if (CanAddRoles)
            {
                // Opens the group list popup under the same CanAddRoles check.
                mcGroups.AddDefaultListLoad(BIZControl.GroupList, true);
            }
        }

        void mcGroups_ModalClosing(object sender, EventArgs e)
        {
        }

        void mcUsers_ModalClosing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds each id that is not already pending and appends that group's Name plus "; " to the
        /// selection box. Selecting A and then A and B gives the text "A; B; ". The multipleSelect
        /// argument is not read.
        /// </summary>
        private void GroupSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
        {
            var ent = BaseBL.GetEnt();
            foreach (var groupId in selectedItems)
            {
                if (!SelectedGroups.Contains(groupId))
                {
                    SelectedGroups.Add(groupId);
                    txtConSelected.Text += ent.UserGroups.Where(q => q.UserGroupId == groupId)
                                                              .FirstOrDefault().Name + "; ";
                }
            }
        }

        /// <summary>
        /// Works like GroupSelect, but for users, appending the first name, a space, the last name
        /// and "; " for each new id.
        /// </summary>
        private void UserSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
        {
            var ent = BaseBL.GetEnt();
            foreach (Guid userId in selectedItems)
            {
                if (!SelectedUsers.Contains(userId))
                {
                    SelectedUsers.Add(userId);
                    var user = ent.UserProfiles.Where(q => q.UserId == userId).FirstOrDefault();
                    txtConSelected.Text += user.FirstName + " " + user.LastName + "; ";
                }
            }
        }
        #endregion

    }
}
