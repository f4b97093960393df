/*
 * Lists the user profiles connected to one user group and lets the user add or remove those
 * connections. LoadByGroup, reached through DefaultListLoad with the GROUPUSERS type, stores the
 * group id in ViewState. LoadList builds its query from that id and the name filters, which are
 * also kept in ViewState, so postbacks rebuild the same list. btnAdd opens a user list in the
 * modal container mcUser, and that list's selection event, hooked on every load, attaches the
 * chosen users to the group. The action dropdown removes the checked users from the group or
 * passes them to the parent as a selection, and each change ends with a reload.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL;
using BL.BIZControls;
using DalreRen;
using SYVIVO.BL.Security;
using BL.BetterControls;

namespace SYVIVO._controls.Users {
    
    public partial class ListConnectedUsers : BIZListControl, IBIZControlDefaultMethods {

        #region Constant & Properties
        /// <summary>
        /// DefaultListLoad upper-cases the given type before comparing, so the match ignores case.
        /// </summary>
        public const string ObjectTypeGroupUsers = "GROUPUSERS";   //Lista användare kopplade till grupp

        /// <summary>
        /// Set in OnInit and read by the add and open-detail handlers to decide whether they may
        /// use the mcUser popup.
        /// </summary>
        private bool CanAddUserPopup {
            get { return this.ViewState["CanAddUserPopup"] != null ? (bool)this.ViewState["CanAddUserPopup"] : false; }
            set { this.ViewState["CanAddUserPopup"] = value; }
        }

        /// <summary>
        /// Guid.Empty means no group: LoadList then applies no group filter, and add and remove
        /// leave every group unchanged.
        /// </summary>
        private Guid GroupId {
            get { return this.ViewState["GroupId"] != null ? (Guid)this.ViewState["GroupId"] : Guid.Empty; }
            set { this.ViewState["GroupId"] = value; }
        }

        /// <summary>
        /// An empty string means no filter; ViewState keeps the value across sorting and reloads
        /// after a postback.
        /// </summary>
        public string FilterBy_FirstName {
            get { return this.ViewState["FilterBy_FirstName"] != null ? (string)this.ViewState["FilterBy_FirstName"] : ""; }
            set { this.ViewState["FilterBy_FirstName"] = value; }
        }

        public string FilterBy_LastName {
            get { return this.ViewState["FilterBy_LastName"] != null ? (string)this.ViewState["FilterBy_LastName"] : ""; }
            set { this.ViewState["FilterBy_LastName"] = value; }
        }

        #endregion

        #region Init & Load

        protected void Page_Load(object sender, EventArgs e) {
            // Runs on the first request, or on a postback while InitLoaded is still false, and
            // sets the flag so the items are not added again.
            if (!IsPostBack || !InitLoaded) {
                InitLoaded = true;
                FillActionList();
            }

            //Add Event for Click on "Add User" in Modalcontainer(UserList)
            if (mcUser.ContainedListControl != null) {
                // Event handlers are not kept across postbacks, so this is hooked again on each
                // load; without it, a selection in the popup would never reach AddUserSelect.
                mcUser.ContainedListControl.ListSelect += new SelectedChanged(AddUserSelect);
            }
        }

        protected override void OnInit(EventArgs e) {
            // Set before base.OnInit runs, so the base class already has the dropdown and the
            // ListView during its own init.
            ActionDropDown = ddlAction;
            ListControl = lv;
            base.OnInit(e);

            //Create Event Handler for "ListUsers" to get new list data when sorting list.
            NeedsData += new NeedsDataHandler(List_Users_NeedsData);

            if (ContainerControl != null) {
                // litConnectedTo can still be empty at this point; LoadList fills it with the
                // group wording and rewrites the title.
                ContainerControl.Title = "Användare kopplade till " + litConnectedTo.Text;
                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null) {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }

            // Checks once per init whether the user-list popup may be added, and enables or
            // disables btnAdd to match.
            CanAddUserPopup = mcUser.CanAddPopupControl(BIZControl.UserList);
            BaseBL.BtnOpenEnabled(btnAdd, CanAddUserPopup, ViewState);

            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_Users_ListDataBound);
        }
        #endregion

        #region Method (Default) -- Called from BIZListControl

        public void DefaultListLoad() {
            throw new NotSupportedException();
        }

        public void DefaultListLoad(Guid Id, string loadByType) {
            // For example, "groupusers" becomes "GROUPUSERS" and loads by group; any other type
            // throws NotSupportedException.
            if (loadByType.ToUpper() == ObjectTypeGroupUsers) {
                LoadByGroup(Id);
            }
            else {
                throw new NotSupportedException();
            }
        }

        public void DefaultEditNew() {
            throw new NotSupportedException();
        }

        public void DefaultEditNew(Guid Id, string editByType) {
            throw new NotSupportedException();
        }

        public void DefaultEditLoad(Guid Id) {
            throw new NotSupportedException();
        }

        #endregion
        #region Method (LISTCONTROL Own or Override) -- Called from ColumnList or CategoryControl

        //Only for editing, not new
        //Method that adds clicked user from parentform to items
        private void AddUserSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems) {
            // The group and the profiles loaded below are read through this context, so the
            // SaveChanges call further down writes the new links.
            var ent = BaseBL.GetEnt();
            if (GroupId != Guid.Empty) {
                UserGroup grp = ent.UserGroups.FirstOrDefault(q => q.UserGroupId == GroupId);
                // Snapshot of the current members, so selected users who are already in the group
                // are skipped instead of linked twice.
                List<UserProfile> checkList = grp.UserProfiles.ToList();

                // Only profiles whose UserId is among the selected ids are loaded, so an id with
                // no matching profile is ignored.
                foreach (var UP in ent.UserProfiles.Where(q => selectedItems.Contains(q.UserId)).ToList()) {
                    if (!checkList.Exists(q => q.UserId == UP.UserId)) {
                        grp.UserProfiles.Add(UP);
                        if (UP.aspnet_Users != null) {
                            UserHandler.ClearUserProfile(UP.aspnet_Users.UserName);
                        }
                    }
                }
            }
            //Save changes only in db not on screen - should be used as long as possible
            ent.SaveChanges();

            // The popup is closed before the reload, and LoadList(false) reapplies the stored
            // sort.
            mcUser.ModalClose();

            //Reload list
            LoadList(false);
        }

        private void List_Users_NeedsData(bool sorting) {
            LoadList(sorting);
        }

        #endregion
        #region Method (CONTROL)

        private void FillActionList() {
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            if (PickerControl) {
                ddlAction.Items.Add(new ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new ListItem("-------", "-"));
            }
            if (!ReadOnly)
                ddlAction.Items.Add(new ListItem("Radera koppling", "DEL"));
        }

        private void ResetIdProperties() {
            GroupId = Guid.Empty;
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadUsers() {
            //If LoadList is called directly, remove all Id properties
            ResetIdProperties();
            // With the group cleared, LoadList shows every user profile, narrowed only by the name
            // filters.
            LoadList(true);
        }

        public void LoadByGroup(Guid groupId) {
            //If LoadList is called directly, remove all Id properties before setting correct group
            ResetIdProperties();
            // Set after the reset, because ResetIdProperties clears GroupId.
            GroupId = groupId;
            LoadList(true);
        }

        /// <summary>
        /// The name filters stay in ViewState; only the group and the bound rows are cleared.
        /// </summary>
        public void Clear() {
            //If LoadList is called directly, remove all Id properties
            ResetIdProperties();
        }

        /// <summary>
        /// sorting is true when the caller handles the sort itself; when it is false,
        /// SortHelper.ReSort applies the stored sort again after binding.
        /// </summary>
        private void LoadList(bool sorting) {
            InitLoaded = true;
            var ent = BaseBL.GetEnt();

            // Starts from all profiles and narrows the query step by step; nothing is read from
            // the database until DataBind enumerates it.
            IQueryable<UserProfile> PL = ent.UserProfiles;

            if (GroupId != Guid.Empty) {
                litConnectedTo.Text = "gruppen";
                //Set controltitle to call correct ID -parent (affects Save click)
                if (ContainerControl != null) {
                    ContainerControl.Title = "Användare kopplade till " + litConnectedTo.Text;
                }
            }

            if (GroupId != Guid.Empty) {
                // The inner FirstOrDefault is non-null only when the profile has a link to this
                // group, so only members are kept.
                PL = PL.Where(q => q.UserGroups.FirstOrDefault(s => s.UserGroupId == GroupId) != null);
            }

            if (PL != null) {
                if (FilterBy_FirstName != "") {
                    // Substring match, so for example the filter "an" keeps both "Johan" and
                    // "Stefan".
                    PL = PL.Where(q => q.FirstName.Contains(FilterBy_FirstName));
                }
                if (FilterBy_LastName != "") {
                    PL = PL.Where(q => q.LastName.Contains(FilterBy_LastName));
                }
            }

            // Each row carries UserId, both names and the login name from aspnet_Users;
            // List_Users_ListDataBound reads FirstName and UserName from these rows.
            lv.DataSource = PL.Select(P =>
                new {
                    UserId = P.UserId,
                    FirstName = P.FirstName,
                    LastName = P.LastName,
                    UserName = P.aspnet_Users.UserName
                }
            );
            lv.DataBind();

            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }

        //To make logic: if no firstname then username instead
        private void List_Users_ListDataBound(object sender, ListViewItemEventArgs e) {
            LinkButton lkb = (LinkButton)e.Item.FindControl("lkb1");
            // An empty first name shows the user name instead; for example, FirstName "" with
            // UserName "anna.s" gives the link text "anna.s".
            lkb.Text = (string)DataBinder.Eval(e.Item.DataItem, "FirstName") == "" ? (string)DataBinder.Eval(e.Item.DataItem, "UserName") : (string)DataBinder.Eval(e.Item.DataItem, "FirstName");
        }

        #endregion

        #region Control Events

        #region Lv events

        protected void OpenDetail_Command(object sender, CommandEventArgs e) {

            // When a parent handles list clicks, it receives the row's user id; otherwise the user
            // opens in the popup, but only if the popup is allowed.
            if (HandleListClickEvents) {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else {
                if (CanAddUserPopup) {
                    mcUser.AddDefaultEditLoad(BIZControl.User, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        #endregion

        #region top/bottom button events

        protected void btnAdd_Command(object sender, CommandEventArgs e) {
            // A parent that handles new-clicks gets Guid.Empty; otherwise the user list opens in
            // the popup so users can be chosen for the group.
            if (HandleNewClickEvent) {
                CallNewHandleClick(this, Guid.Empty, null);
            }
            else {
                if (CanAddUserPopup) {
                    mcUser.AddDefaultListLoad(BIZControl.UserList, true);
                    mcUser.ModalOpen();
                }
            }
        }

        protected void btnSel_Command(object sender, CommandEventArgs e) {
            // The clicked row's id becomes the only selected item passed to CallListSelect.
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, EventArgs e) {
            // "-" is the value of both the placeholder and the separators, so picking one performs
            // no action but still reloads the list.
            if (ddlAction.SelectedValue != "-") {
                //Get each selected datakey
                List<DataKey> selkeysList = ListViewExtensions.GetSelectedDataKeys(lv, "chkSel");

                // SEL hands the checked ids to the parent and changes no data.
                if (ddlAction.SelectedValue == "SEL") {
                    //Fill selecteditems collection, eventhandler will use this for make logic on parentform
                    SelectedItems = new List<Guid>();

                    foreach (DataKey DK in selkeysList) {
                        SelectedItems.Add(Guid.Parse(DK.Value.ToString()));
                    }
                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else {
                    var ent = BaseBL.GetEnt();
                    UserGroup userGroup = null;

                    // userGroup stays null when there is no group, and the removal below is
                    // skipped in that case.
                    if (GroupId != Guid.Empty) {
                        userGroup = ent.UserGroups.FirstOrDefault(q => q.UserGroupId == GroupId);
                    }

                    //Handle remove connection
                    if (ddlAction.SelectedValue == "DEL") {
                        foreach (DataKey DK in selkeysList) {
                            Guid userId = Guid.Parse(DK.Value.ToString());
                            UserProfile up = ent.UserProfiles.FirstOrDefault(q => q.UserId == userId);
                            if (GroupId != Guid.Empty) {
                                // Only the link between the group and the profile is removed; the
                                // profile itself remains.
                                userGroup.UserProfiles.Remove(up);
                            }
                        }
                    }

                    // All removals are saved in one call after the loop.
                    ent.SaveChanges();
                }
            }

            // Reloads with sorting false, so the stored sort is applied again to the changed rows.
            LoadList(false);
        }

        //Search button events
        protected void btnSearch_Click(object sender, EventArgs e) {
            //Store userdefined searchparameters
            FilterBy_FirstName = txtSearchFirstName.Text;
            // The filters are stored before loading, so later sorts and reloads keep them.
            FilterBy_LastName = txtSearchLastName.Text;

            LoadList(true);
        }

        #endregion

        #endregion
    }
}
