/*
 * Lists user profiles in a ListView, filtered by first- and last-name substrings kept in
 * ViewState, and lets the user open, create, pick or delete users. OnInit hands the dropdown and
 * ListView to the base list class and subscribes to NeedsData, modal closing and row binding, so
 * every reload goes through LoadList. LoadList fills the action dropdown once, builds an entity
 * query, projects each profile to id, names, mobile number, e-mail and login name, and binds it.
 * Row commands and the action button either pass chosen ids to the base class's click and select
 * callbacks, or delete profiles and reload.
 */
namespace SYVIVO._controls.Users
{
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using SYVIVO.BL.Security;
    using DalreRen;
    using BL;
    using global::BL.BetterControls;
    using global::BL.BIZControls;
    using System.Linq;

    public partial class List_Users : BIZListControl, IBIZControlDefaultMethods
    {
        protected Panel pnlInfo;
        protected BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected _Button btnNew;
        protected _Button btnAction;
        protected _DropDownList ddlAction;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected _Textbox txtSearchFirstName;
        protected _Textbox txtSearchLastName;
        protected _Button btnSearch;

        protected global::System.Web.UI.WebControls.ListView lv;

        protected global::BL.BIZControls.ModalContainer mcUser;

        /// <summary>
        /// Clears the current binding, then loads with sorting set to true, so the view-state sort
        /// is not reapplied.
        /// </summary>
        public void DefaultListLoad()
        {
            LoadUsers();
        }

        public void DefaultListLoad(System.Guid Id, string loadByType)
        {
        }

        public void DefaultEditNew()
        {
        }

        public void DefaultEditNew(System.Guid Id, string editByType)
        {
        }

        public void DefaultEditLoad(System.Guid Id)
        {
        }

        /// <summary>
        /// Stored in ViewState so the permission computed in OnInit survives postbacks; a missing
        /// entry reads as false.
        /// </summary>
        private bool CanAddUserPopup
        {
            get => ViewState["CanAddUserPopup"] != null && (bool)ViewState["CanAddUserPopup"];
            set => ViewState["CanAddUserPopup"] = value;
        }

        /// <summary>
        /// Empty string means no filter; only btnSearch_Click sets these filters.
        /// </summary>
        public string FilterBy_FirstName
        {
            get => ViewState["FilterBy_FirstName"] != null ? (string)ViewState["FilterBy_FirstName"] : "";
            set => ViewState["FilterBy_FirstName"] = value;
        }

        public string FilterBy_LastName
        {
            get => ViewState["FilterBy_LastName"] != null ? (string)ViewState["FilterBy_LastName"] : "";
            set => ViewState["FilterBy_LastName"] = value;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(System.EventArgs e)
        {
            // Both are assigned before base.OnInit is called.
            ActionDropDown = ddlAction;
            ListControl = lv;

            base.OnInit(e);
            // The base class raises NeedsData with a sorting flag, which is passed straight to
            // LoadList.
            NeedsData += List_Users_NeedsData;

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Användare";

                ContainerControl.ShowButtons(false, false, false, false);
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }

            // The result gates btnNew and is rechecked in OpenDetail_Command and btnNew_Command
            // before a popup is opened.
            CanAddUserPopup = mcUser.CanAddPopupControl(BIZControl.User);
            BaseBL.BtnOpenEnabled(btnNew, CanAddUserPopup, ViewState);

            // Closing the user popup reloads with sorting false, so the existing sort is reapplied
            // to the refreshed rows.
            mcUser.ModalClosing += mcUser_ModalClosing;
            ListDataBound += List_Users_ListDataBound;
        }

        private void mcUser_ModalClosing(object sender, System.EventArgs e)
        {
            LoadList(false);
        }

        private void List_Users_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        private void FillActionList()
        {
            ddlAction.Items.Clear();
            // The value "-" is the no-op that btnAction_Click ignores; the separator item below
            // reuses it so choosing it does nothing either.
            ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("--Välj åtgärd--", "-"));

            // In picker mode "SEL" is preselected, so pressing the action button selects the
            // checked rows.
            if (PickerControl)
            {
                ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("-------", "-"));
                ddlAction.SelectedValue = "SEL";
            }

            // Deleting is offered only to callers with the SYS_USERADMIN function.
            if (SecurityBL.HasSysFunction("SYS_USERADMIN")) ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("Radera", "DEL"));
        }

        private void ResetIdProperties()
        {
            // Binding null empties the ListView.
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadUsers()
        {
            ResetIdProperties();
            LoadList(true);
        }

        public void Clear()
        {
            ResetIdProperties();
        }

        private void LoadList(bool sorting)
        {
            // InitLoaded limits FillActionList to the first load, so a user's dropdown choice is
            // not reset on later reloads.
            if (!InitLoaded)
            {
                InitLoaded = true;
                FillActionList();
            }

            SYVIVOEntities ent = BaseBL.GetEnt();

            IQueryable<UserProfile> q = ent.UserProfiles;

            if (q != null)
            {
                // Each non-empty filter adds a substring Where and both are combined; for example
                // first name "an" with an empty last name keeps only users whose FirstName
                // contains "an".
                if (FilterBy_FirstName != "")
                {
                    q = q.Where(q2 => q2.FirstName.Contains(FilterBy_FirstName));
                }
                if (FilterBy_LastName != "")
                {
                    q = q.Where(q2 => q2.LastName.Contains(FilterBy_LastName));
                }
            }

            // Phone is the number of the first mobile-type entry and Email comes from the first
            // address of type ADDRESSTYPE_ADDRESS; the query runs when DataBind enumerates it.
            lv.DataSource = q.
                Select(p => new
                {
                    p.UserId,
                    p.FirstName,
                    p.LastName,
                    Phone = p.UserPhoneNumbers.FirstOrDefault(q2 => q2.PhoneNumberTypeKey == BaseBL.PHONETYPE_MOBILE).Number,
                    Email = p.UserAdresses.FirstOrDefault(q2 => q2.AddressTypeKey == BaseBL.ADDRESSTYPE_ADDRESS).Addresses.Email,
                    p.aspnet_Users.UserName
                });

            lv.DataBind();

            // Only set the sorting upon initial searches,
            // keep existing sorting (view state) in all subsequent events
            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }

        /// <summary>
        /// The row link shows FirstName, or the login name when FirstName is null or empty; the
        /// item template must contain a LinkButton with id lkb1.
        /// </summary>
        private void List_Users_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            LinkButton lkb = (LinkButton)e.Item.FindControl("lkb1");
            lkb.Text = string.IsNullOrEmpty((string)DataBinder.Eval(e.Item.DataItem, "FirstName"))
                ? (string)DataBinder.Eval(e.Item.DataItem, "UserName")
                : (string)DataBinder.Eval(e.Item.DataItem, "FirstName");
        }

        /// <summary>
        /// CommandArgument holds the row's UserId; if the host handles clicks it receives the id,
        /// otherwise the edit popup opens only when the popup is allowed.
        /// </summary>
        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {
            if (HandleListClickEvents)
            {
                CallHandleClick(this, System.Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                if (CanAddUserPopup)
                {
                    mcUser.AddDefaultEditLoad(BIZControl.User, System.Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        /// <summary>
        /// Guid.Empty is passed to the host handler because there is no user yet.
        /// </summary>
        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, System.Guid.Empty, null);
            }
            else
            {
                if (CanAddUserPopup)
                {
                    mcUser.AddDefaultEditNew(BIZControl.User);
                }
            }
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // A single-row pick replaces any earlier selection with just this id.
            SelectedItems = new List<System.Guid>();
            SelectedItems.Add(System.Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, System.EventArgs e)
        {
            if (ddlAction.SelectedValue != "-")
            {
                List<DataKey> keys;
                if (ddlAction.SelectedValue == "SEL")
                {
                    // Keys come from rows whose chkSel checkbox is checked; each key value is
                    // parsed as a Guid.
                    keys = lv.GetSelectedDataKeys("chkSel");
                    SelectedItems = new List<System.Guid>();
                    foreach (DataKey k in keys)
                    {
                        System.Guid userId = System.Guid.Parse(k.Value.ToString());
                        SelectedItems.Add(userId);
                    }
                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }else
                {
                    keys = lv.GetSelectedDataKeys("chkSel");
                    SYVIVOEntities ent = BaseBL.GetEnt();
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        foreach (DataKey k in keys)
                        {
                            System.Guid userId = System.Guid.Parse(k.Value.ToString());

                            UserProfile userProfile = ent.UserProfiles.FirstOrDefault(q => q.UserId == userId);
                            // A profile that is already gone is skipped.
                            if (userProfile == null) continue;

                            // Profiles with a membership account are removed through
                            // Membership.DeleteUser with related data included; profiles without
                            // one are deleted from the entity context.
                            if (userProfile.aspnet_Users != null)
                            {
                                if (Membership.DeleteUser(userProfile.aspnet_Users.UserName, true))
                                {
                                }
                            }
                            else
                            {
                                ent.DeleteObject(userProfile);
                            }
                        }
                    }

                    // A single SaveChanges after the loop commits every context deletion together.
                    ent.SaveChanges();
                }
            }

            // Every action other than "SEL" reloads the list, including the "-" no-op, with
            // sorting false so the current sort is kept.
            if (ddlAction.SelectedValue != "SEL")
            {
                LoadList(false);
            }
        }

        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            // The textbox values become the persisted filters, and the list reloads with sorting
            // true.
            FilterBy_FirstName = txtSearchFirstName.Text;
            FilterBy_LastName = txtSearchLastName.Text;
            LoadList(true);
        }
    }
}
