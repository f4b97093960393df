/*
 * Lists user groups in a ListView, either every group or only those of one user, with name and
 * type filters. It lets the host select, open, create or delete groups. Loading goes from
 * LoadGroups or LoadByUser through CheckPermissionAndLoad to LoadList, which rebinds lv from the
 * entity context using the filters, UserId and SystemGroupsPermission kept in ViewState. OnInit
 * hands ddlAction and lv to BIZListControl before its own init so paging and sorting return
 * through NeedsData, and closing the group editor in mcGroup reloads the list. Users without the
 * system-group function see system groups disabled or hidden and cannot delete them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYVIVO.BL;
using SYVIVO.BL.Security;
using System.Data.Entity.Core.Objects;

using BL.BIZControls;
using DalreRen;
using BL.BetterControls;

namespace SYVIVO._controls.Users
{
    public partial class List_Groups : BIZListControl, IBIZControlDefaultMethods
    {
        public const string LoadByTypeUser = "USER";

        public void DefaultListLoad()
        {
            LoadGroups();
        }
        /// <summary>
        /// The type is compared after upper-casing, so "user" also matches; any other value does
        /// nothing, and null throws on ToUpper.
        /// </summary>
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            if (loadByType.ToUpper() == LoadByTypeUser)
            {
                LoadByUser(Id);
            }
        }
        /// <summary>
        /// The edit entry points of IBIZControlDefaultMethods do nothing in this list control.
        /// </summary>
        public void DefaultEditNew()
        {
        }
        public void DefaultEditNew(Guid Id, string editByType)
        {
        }
        public void DefaultEditLoad(Guid Id)
        {
        }

        /// <summary>
        /// Recomputed in every OnInit from mcGroup, and it decides whether row clicks and the new
        /// button open the group editor.
        /// </summary>
        private bool CanAddGroupPopup
        {
            get
            {
                return ViewState["CanAddGroupPopup"] != null ? (bool)ViewState["CanAddGroupPopup"] : false;
            }
            set
            {
                ViewState["CanAddGroupPopup"] = value;
            }
        }

        /// <summary>
        /// Guid.Empty means all groups; a set id limits the list to that user's groups and also
        /// turns off the system-group exclusion in LoadList.
        /// </summary>
        private Guid UserId
        {
            get
            {
                return ViewState["UserId"] != null ? (Guid)ViewState["UserId"] : Guid.Empty;
            }
            set
            {
                ViewState["UserId"] = value;
            }
        }
        /// <summary>
        /// Written by CheckPermissionAndLoad and read again while rows are bound, so it must be set
        /// before LoadList runs.
        /// </summary>
        public bool SystemGroupsPermission
        {
            get
            {
                return ViewState["SystemGroupsPermission"] != null ? (bool)ViewState["SystemGroupsPermission"] : false;
            }
            set
            {
                ViewState["SystemGroupsPermission"] = value;
            }
        }

        public string FilterBy_Name
        {
            get
            {
                return ViewState["FilterBy_Name"] != null ? (string)ViewState["FilterBy_Name"] : "";
            }
            set
            {
                ViewState["FilterBy_Name"] = value;
            }
        }
        /// <summary>
        /// An empty value applies no filter, "1" keeps only system groups, and any other value
        /// keeps only non-system groups.
        /// </summary>
        public string FilterBy_GroupType
        {
            get
            {
                return ViewState["FilterBy_GroupType"] != null ? (string)ViewState["FilterBy_GroupType"] : "";
            }
            set
            {
                ViewState["FilterBy_GroupType"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ActionDropDown and ListControl are assigned before base.OnInit because the base hooks
        /// the ListView events only when ListControl is already set.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //Properties and button that are needed for the ListController
            ActionDropDown = ddlAction;
            ListControl = lv;
            //End of Properties and button that are needed for the ListController

            base.OnInit(e);

            NeedsData += new BIZListControl.NeedsDataHandler(List_NeedsData);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Användargrupper";
                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }
            CanAddGroupPopup = mcGroup.CanAddPopupControl(BIZControl.Group);
            BaseBL.BtnOpenEnabled(btnNew, CanAddGroupPopup, ViewState);
            // Closing the editor reloads with sorting false, so the stored sort is reapplied to
            // the new data.
            mcGroup.ModalClosing += new ModalControlClosing(mcGroup_ModalClosing);
            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);
        }

        private void mcGroup_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }
        private void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        /// <summary>
        /// The "-" value marks both the prompt and the separator, and btnAction_Click treats it as
        /// no action. In picker mode "SEL" is preselected.
        /// </summary>
        private void FillActionList()
        {
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            if (PickerControl)
            {
                ddlAction.Items.Add(new ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new ListItem("-------", "-"));
                ddlAction.SelectedValue = "SEL";
            }

            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        /// <summary>
        /// Binding a null source empties the ListView before the caller reloads it.
        /// </summary>
        private void ResetIdProperties()
        {
            UserId = Guid.Empty;
            lv.DataSource = null;
            lv.DataBind();
        }
        public void LoadGroups()
        {
            ResetIdProperties();
            CheckPermissionAndLoad();
        }
        public void LoadByUser(Guid userId)
        {
            ResetIdProperties();
            UserId = userId;
            CheckPermissionAndLoad();
        }
        /// <summary>
        /// Throws AccessViolationException when the user lacks SYS_USERGROUPS. Otherwise it records
        /// SYS_SYSTEMGROUPS and loads with sorting true, so ReSort is skipped.
        /// </summary>
        private void CheckPermissionAndLoad()
        {
            if (!SecurityBL.HasSysFunction("SYS_USERGROUPS"))
            {
                throw new AccessViolationException("Du har inte rättigheter att admninistrera grupper");
            }
            SystemGroupsPermission = SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS");

            LoadList(true);
        }
        private void LoadList(bool sorting)
        {
            // InitLoaded is kept in ViewState, so the action items are added once and not repeated
            // on later postbacks.
            if (!InitLoaded)
            {
                InitLoaded = true;
                FillActionList();
            }

            var ent = BaseBL.GetEnt();

            // The query starts from all groups; when UserId is set, it is replaced by that user's
            // own group collection.
            var groupList = ent.UserGroups.AsQueryable<UserGroup>();
            if (UserId != Guid.Empty)
            {
                groupList = ent.UserProfiles.FirstOrDefault(q => q.UserId == UserId).UserGroups.AsQueryable<UserGroup>();
            }

            if (groupList != null)
            {
                if (FilterBy_Name != "")
                {
                    groupList = groupList.Where(q => q.Name.Contains(FilterBy_Name));
                }
                if (FilterBy_GroupType != "")
                {
                    if (FilterBy_GroupType == "1")
                    {
                        groupList = groupList.Where(q => q.IsSystemGroup == true);
                    }
                    else
                    {
                        groupList = groupList.Where(q => q.IsSystemGroup == false);
                    }
                }
                // System and SA groups are excluded only in all-groups mode without permission; in
                // user mode they stay and are disabled while rows are bound.
                if (UserId == Guid.Empty && !SystemGroupsPermission)
                {
                    groupList = groupList.Where(q => q.IsSystemGroup == false);
                    groupList = groupList.Where(q => q.IsSA == false);
                }
            }

            // IsSystemGroup is projected because List_ListDataBound reads it from each row's data
            // item.
            lv.DataSource = from G in groupList
                            select new { G.UserGroupId, G.Name, G.IsSystemGroup };
            lv.DataBind();

            // ReSort runs only when not sorting; during a sort, the base applies the new order
            // after this reload.
            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }
        /// <summary>
        /// Runs after the base has hidden one of chkSel or btnSel, and hides both for protected
        /// rows. It expects all four controls in the item template.
        /// </summary>
        private void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            //If user don't have systemgrouppermission disable standardgroups
            if (!SystemGroupsPermission && (bool)DataBinder.Eval(e.Item.DataItem, "IsSystemGroup"))
            {
                CheckBox chkSel = (CheckBox)e.Item.FindControl("chkSel");
                LinkButton btnSel = (LinkButton)e.Item.FindControl("btnSel");
                LinkButton lkb1 = (LinkButton)e.Item.FindControl("lkb1");
                LinkButton lkb2 = (LinkButton)e.Item.FindControl("lkb2");

                chkSel.Visible = false;
                btnSel.Visible = false;
                lkb1.Enabled = false;
                lkb2.Enabled = false;

                lkb1.ToolTip = "Du har inte behörighet till systemgrupper";
                lkb2.ToolTip = lkb1.ToolTip;
            }
        }
        /// <summary>
        /// The command argument must be a Guid. With HandleListClickEvents on, the host is told
        /// with a null type; otherwise the editor opens only when CanAddGroupPopup is set.
        /// </summary>
        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {
            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                if (CanAddGroupPopup)
                {
                    mcGroup.AddDefaultEditLoad(BIZControl.Group, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }
        /// <summary>
        /// A new item is reported to the host with Guid.Empty; otherwise the editor opens empty
        /// when allowed.
        /// </summary>
        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, null);
            }
            else
            {
                if (CanAddGroupPopup)
                {
                    mcGroup.AddDefaultEditNew(BIZControl.Group);
                }
            }
        }
        /// <summary>
        /// A single-row pick replaces SelectedItems with that one id, and the base then closes a
        /// hosting modal.
        /// </summary>
        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }
        /// <summary>
        /// With "-" nothing runs except the reload. "SEL" reports the checked rows' keys without
        /// reloading. "DEL" deletes the checked groups and saves all deletions in one SaveChanges
        /// call.
        /// </summary>
        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (ddlAction.SelectedValue != "-") //-- = Välj åtgärd
            {
                List<DataKey> selectedKeys = lv.GetSelectedDataKeys("chkSel");

                //If the action is to Select items
                if (ddlAction.SelectedValue == "SEL")
                {
                    SelectedItems = new List<Guid>();
                    foreach (DataKey dk in selectedKeys)
                    {
                        SelectedItems.Add(Guid.Parse(dk.Value.ToString()));
                    }

                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    var ent = BaseBL.GetEnt();
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        // The permission is checked again at click time instead of using the
                        // ViewState copy, and groups that are missing or protected are skipped
                        // without error.
                        bool systemGroupsPermission = SecurityBL.HasSysFunction("SYS_SYSTEMGROUPS");
                        foreach (DataKey dk in selectedKeys)
                        {
                            var KeyId = Guid.Parse(dk.Value.ToString());
                            var group = ent.UserGroups.FirstOrDefault(q => q.UserGroupId == KeyId);
                            //Without systemgrouppermission system groups and SA groups are left untouched, as are groups already gone
                            if (group == null || (!systemGroupsPermission && (group.IsSystemGroup == true || group.IsSA == true)))
                            {
                                continue;
                            }
                            ent.DeleteObject(group);
                        }
                    }
                    ent.SaveChanges();
                }
            }

            // After a selection, the list is not rebound, which keeps the user's checked rows as
            // they are.
            if (ddlAction.SelectedValue != "SEL")
            {
                LoadList(false);
            }
        }

        /// <summary>
        /// The filters are copied into ViewState so paging and later reloads keep them, and the
        /// reload passes sorting true, so ReSort is not applied.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            FilterBy_Name = searchName.Text;
            FilterBy_GroupType = searchGroupType.SelectedValue;
            LoadList(true);
        }
    }
}
