/*
 * A user control that lists roles in a ListView, with filtering by name, row selection in picker
 * mode, bulk delete, and opening a role for editing or creation in the mcRole modal. OnInit hands
 * ddlAction and lv to the base list class before base.OnInit runs. It then subscribes to the
 * NeedsData and ListDataBound events and to the modal's closing. LoadList fills the list from
 * Roles, filtered by FilterBy_RoleName. The filter and the popup permission are kept in ViewState
 * across postbacks. Actions, searches and the modal closing each end in a reload.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI;
using BL.BIZControls;
using BL.BetterControls;
using DalreRen;

namespace SYVIVO._controls.Security
{
    public partial class List_Roles : BIZListControl, IBIZControlDefaultMethods
    {
        #region Loads
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;

                // Items are added only when the list is not yet initialised; adding them on every
                // postback would duplicate the entries.
                FillActionList();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit, so both are in place when the base init runs.
            ActionDropDown = ddlAction;
            ListControl = lv;
            
            base.OnInit(e);
     
            NeedsData += List_NeedsData;

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Roller";
                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;

                    ModalContainerControl.FormScrollStyleChanged += ModalContainerControl_FormScrollStyleChanged;
                }

                // The result is stored in ViewState and later decides whether OpenDetail_Command,
                // btnNew_Command and ToggleButtons allow the role modal.
                CanAddRolePopup = mcRole.CanAddPopupControl(BIZControl.Role);
            }

            // Wired outside the container check, so closing the modal reloads the list in either
            // case.
            mcRole.ModalClosing += mcRole_ModalClosing;
            
            ListDataBound += List_ListDataBound;
        }

        private void FillActionList()  
        {
            // The value "-" marks entries with no action; btnAction_Click skips both this prompt
            // and the separator that way.
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            
            // "Välj" (select) is offered only in picker mode.
            if (PickerControl)
            { 
                ddlAction.Items.Add(new ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new ListItem("-------", "-"));
            }
            
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }
        #endregion

        #region Interface implementations
        public void DefaultListLoad()
        {
            LoadRoles();
        }

        /// <summary>
        /// LoadType not used in this control.
        /// </summary>
        // ReSharper disable UnusedParameter.Global
        public void DefaultListLoad(Guid Id, string loadByType)
        // ReSharper restore UnusedParameter.Global
        {
            throw new NotSupportedException();
        }

        public void DefaultEditNew()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// EditByType not used in this control.
        /// </summary>
        // ReSharper disable UnusedParameter.Global
        public void DefaultEditNew(Guid Id, string editByType)
        // ReSharper restore UnusedParameter.Global
        {
            throw new NotSupportedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Properties

        private bool CanAddRolePopup
        {
            // With no stored value this defaults to true, so the popup is allowed until OnInit
            // stores a result, and OnInit does that only inside a container.
            get { return ViewState["CanAddRolePopup"] != null ? (bool)ViewState["CanAddRolePopup"] : true; }
            set { ViewState["CanAddRolePopup"] = value; }
        }

        public string FilterBy_RoleName
        {
            // An empty string means no filter; LoadList compares against "".
            get { return ViewState["FilterBy_RoleName"] != null ? (string)ViewState["FilterBy_RoleName"] : ""; }
            set { ViewState["FilterBy_RoleName"] = value; }
        }

        #endregion

        #region Methods

        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnNew, CanAddRolePopup, ViewState);
        }
        #endregion

        #region EventHandlers
        private void ModalContainerControl_FormScrollStyleChanged(Object sender, EventArgs e)
        {
        }

        private void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // A single-row select replaces any earlier selection with just this row's id.
            SelectedItems = new System.Collections.Generic.List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));

            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (ddlAction.SelectedValue != "-") //-- Åtgärd --
            {
                if (ddlAction.SelectedValue == "SEL")
                {
                    var selectedKeys = lv.GetSelectedDataKeys("chkSel");
                    SelectedItems = new System.Collections.Generic.List<Guid>();

                    foreach (DataKey dk in selectedKeys)
                    {
                        Guid id = Guid.Parse(dk.Value.ToString());

                        SelectedItems.Add(id);
                    }

                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    // One context collects every delete, and the single SaveChanges below commits
                    // them together.
                    var selectedKeys = lv.GetSelectedDataKeys("chkSel");

                    SYVIVOEntities entities = BaseBL.GetEnt();

                    if (ddlAction.SelectedValue == "DEL") //Delete
                    {
                        foreach (DataKey dk in selectedKeys)
                        {
                            Guid id = Guid.Parse(dk.Value.ToString());

                            // If the role is already gone this gives null, and that row is skipped.
                            Role role = entities.Roles.FirstOrDefault(q => q.RoleId == id);

                            if (role != null) entities.DeleteObject(role);
                        }
                    }

                    entities.SaveChanges();
                }
            }

            // Reached for every choice, including "-", and passes false so the saved sort order is
            // reapplied.
            LoadList(false);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Kept in ViewState, so later reloads after actions, sorting or modal closing keep the
            // filter.
            FilterBy_RoleName = txtSearchName.Text;

            LoadList(true);
        }
        #endregion
        
        #region Events

        #endregion

        #region Data
        private void ResetIdProperties()
        {
            // Binding a null source empties the ListView's rows.
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadRoles()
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
            // When sorting is false, ReSort at the end reapplies the sort stored in ViewState;
            // searches and LoadRoles pass true and skip it.
            InitLoaded = true;

            DalreRen.SYVIVOEntities ent = BaseBL.GetEnt();

            var q = ent.Roles.AsQueryable();

            if (q != null)
            {
                if (FilterBy_RoleName != "")
                {
                    // Substring match on the name; e.g. the filter "dmi" keeps "Admin".
                    q = q.Where(q1 => q1.Name.Contains(FilterBy_RoleName));
                }
            }

            // Only RoleId, Name and Comment are projected; List_ListDataBound reads Comment by
            // that name.
            lv.DataSource = q.Select(P => new { P.RoleId, P.Name, P.Comment});

            lv.DataBind();


            if (!sorting)
                SortHelper.ReSort(lv, ViewState);
        }

        private void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            var lkb2 = (LinkButton)e.Item.FindControl("lkb2");
            string c = (string)DataBinder.Eval(e.Item.DataItem, "Comment");
            // Comments longer than 50 characters are cut to 47 plus "...", so they show at 50;
            // e.g. a 60-character comment shows its first 47. A null comment sets the text to
            // null.
            if (c != null && c.Length > 50)
            {
                c = c.Substring(0, 47) + "...";
            }
            lkb2.Text = c;
        }
        
        #endregion

        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {
            // When the host handles list clicks, the row id goes to it instead of opening the
            // modal; otherwise the modal opens only if CanAddRolePopup allows.
            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                if (CanAddRolePopup)
                {
                    mcRole.AddDefaultEditLoad(BIZControl.Role, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            // Same choice as for a row click, but the host receives Guid.Empty for a new role.
            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, null);
            }
            else
            {
                if (CanAddRolePopup)
                {
                    mcRole.AddDefaultEditNew(BIZControl.Role);
                }
            }
        }

        private void mcRole_ModalClosing(object sender, EventArgs e)
        {
            // Passes false, so the current sort order survives the refresh after editing.
            LoadList(false);
        }
    }
}
