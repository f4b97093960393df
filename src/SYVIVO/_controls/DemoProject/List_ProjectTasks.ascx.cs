/*
 * Lists the tasks of one project in a ListView, with name, tag and status filters, a bulk-action
 * drop-down and a modal editor. A parent loads it through DefaultListLoad with type PROJECT, which
 * stores the project id and runs LoadList. Later reloads come from the base NeedsData event, the
 * search and action buttons, and the closing of the task modal. The filters and the project id
 * live in ViewState, so each reload rebuilds the same query. Row clicks and the New button either
 * raise events to the parent or open the task editor modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DalreRen;
using BL.BIZControls;

namespace SYVIVO._controls.DemoProject
{
    public partial class List_ProjectTasks : BIZListControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// The only load type DefaultListLoad accepts; it is also passed as the edit type when a
        /// new task is opened.
        /// </summary>
        public const string ObjectTypeProject = "PROJECT";

        #region IBIZControlDefaultMethods Members

        public void DefaultListLoad()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Only PROJECT is routed, to LoadProjectTasks; any other type throws.
        /// </summary>
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            if (loadByType == ObjectTypeProject)
            {
                LoadProjectTasks(Id);
            }
            else
                throw new NotImplementedException("Wrong loadByType");

        }

        public void DefaultEditNew()
        {
            throw new NotImplementedException();
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            throw new NotImplementedException();
        }

        #endregion

        private bool CanAddTaskPopup
        {
            // Defaults to true when never set; OnInit overwrites it only when a ContainerControl
            // exists.
            get { return ViewState["CanAddTaskPopup"] != null ? (bool)ViewState["CanAddTaskPopup"] : true; }
            set { ViewState["CanAddTaskPopup"] = value; }
        }

        private Guid ProjectId
        {
            // Guid.Empty when unset, in which case LoadList queries tasks whose ProjectId is
            // Guid.Empty.
            get { return ViewState["ProjectId"] != null ? (Guid)ViewState["ProjectId"] : Guid.Empty; }
            set { ViewState["ProjectId"] = value; }
        }

        public string FilterBy_Name
        {
            // An empty filter value means no filter; the three filters are set together by
            // btnSearch_Click.
            get { return ViewState["FilterBy_Name"] != null ? (string)ViewState["FilterBy_Name"] : ""; }
            set { ViewState["FilterBy_Name"] = value; }
        }
        public string FilterBy_Tag
        {
            get { return ViewState["FilterBy_Tag"] != null ? (string)ViewState["FilterBy_Tag"] : ""; }
            set { ViewState["FilterBy_Tag"] = value; }
        }
        public string FilterBy_Status
        {
            get { return ViewState["FilterBy_Status"] != null ? (string)ViewState["FilterBy_Status"] : ""; }
            set { ViewState["FilterBy_Status"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs ApplySettings on the first request, or on a postback before the InitLoaded flag
            // is set.
            if (!IsPostBack || !InitLoaded)
            {
                ApplySettings();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // These are assigned before base.OnInit, so they are already set when the base
            // initialisation runs.
            ActionDropDown = ddlAction;
            ListControl = lv;

            base.OnInit(e);

            // NeedsData from the base list leads to LoadList, and ListDataBound formats each row.
            NeedsData += new NeedsDataHandler(List_NeedsData);
            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Uppgifter";
                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // Whether the task editor can open as a popup is decided once here and kept in
                // ViewState.
                CanAddTaskPopup = mcTask.CanAddPopupControl(BIZControl.DEMOProjectTask);
            }

            // Closing the task editor reloads the list, keeping the current sort.
            mcTask.ModalClosing += new ModalControlClosing(mcTask_ModalClosing);
        }

        public void ApplySettings()
        {
            // The flag is set first, so later calls from Page_Load or LoadList skip ApplySettings
            // and the action items are not added twice.
            InitLoaded = true;

            FillActionList();

        }

        private void FillActionList()
        {
            // The "-" value is the no-op choice; the separator shares it, so btnAction_Click
            // ignores both. "Välj" is offered only in picker mode.
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            if (PickerControl)
            {
                ddlAction.Items.Add(new ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new ListItem("-------", "-"));
            }
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnNew, CanAddTaskPopup, ViewState);
        }

        #region Events
        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
        }

        void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            //using single selection
            List<Guid> added = new List<Guid>();
            // CommandArgument must be a Guid string; Guid.Parse throws otherwise.
            added.Add(Guid.Parse(e.CommandArgument.ToString()));
            SelectedItems = added;
            
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (ddlAction.SelectedValue != "-")
            {
                //create list of selected objects
                List<DataKey> dataKeys = lv.GetSelectedDataKeys("chkSel");
                // SEL replaces SelectedItems with the ids of rows whose "chkSel" box is checked
                // and raises the list-select event.
                if (ddlAction.SelectedValue == "SEL") //Select Rows for use with outside buttons
                {
                    SelectedItems = new List<Guid>();
                    foreach (DataKey dataKey in dataKeys)
                    {
                        Guid selId = Guid.Parse(dataKey.Value.ToString());
                        SelectedItems.Add(selId);
                    }
                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {

                    SYVIVOEntities db = BaseBL.GetEnt();
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        // Ids with no matching task are skipped; SaveChanges runs once after the
                        // loop, so all deletions go out in one call.
                        foreach (DataKey dataKey in dataKeys)
                        {
                            Guid selId = Guid.Parse(dataKey.Value.ToString());
                            var objChecked = db.ProjectTasks.FirstOrDefault(q => q.ProjecTasktId == selId);
                            if (objChecked != null) db.DeleteObject(objChecked);
                        }
                    }
                    db.SaveChanges();
                }
            }
            // The list is always reloaded after an action, with the stored sort reapplied.
            LoadList(false);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The inputs are copied into ViewState so the filters persist on later reloads, such
            // as after sorting or deleting.
            FilterBy_Name = txtSearchName.Text;
            FilterBy_Tag = txtSearchTag.Text;
            FilterBy_Status = selSearchStatus.SelectedValue;

            LoadList(true); //load list
        }

        private void ResetIdProperties()
        {
            lv.DataSource = null;
            lv.DataBind();
            ProjectId = Guid.Empty;
        }

        /// <summary>
        /// Reset properly
        /// </summary>
        public void LoadProjectTasks(Guid projectId)
        {
            // Clears the bound rows and the old id before the new id is set; the filter values are
            // kept.
            ResetIdProperties();
            ProjectId = projectId;
            LoadList(true);
        }

        /// <summary>
        /// Reset properly
        /// </summary>
        public void Clear()
        {
            ResetIdProperties();
        }


        private void LoadList(bool sorting)
        {
            // Makes sure the action list exists even when LoadList runs before Page_Load did it.
            if (!InitLoaded)
            {
                ApplySettings(); //apply settings first if not loaded before.
            }
            //select the list
            var db = BaseBL.GetEnt();

            //get data to display
            var tasks = db.ProjectTasks
                    .Where(q => q.ProjectId == ProjectId);

            if (tasks != null)
            {
                //apply filtering
                if (FilterBy_Name != "")
                {
                    // Each filter narrows the query further, so the filters combine with AND as
                    // substring matches; the query runs only when lv.DataBind enumerates it.
                    tasks = tasks
                        .Where(q => q.Name.Contains(FilterBy_Name));
                }

                if (FilterBy_Tag != "")
                {
                    tasks = tasks
                        .Where(q => q.Tag.Contains(FilterBy_Tag));
                }

                if (FilterBy_Status != "")
                {
                    tasks = tasks
                        .Where(q => q.Status.Contains(FilterBy_Status));
                }
            }

            // Projects the fields the rows need; List_ListDataBound reads them back by name.
            lv.DataSource = from x in tasks
                select new
                {
                    x.ProjecTasktId,
                    x.Name,
                    x.Tag,
                    x.Status,
                    x.DeadLine,
                    x.Time
                };
            lv.DataBind();

            // When the caller is not sorting, the order is restored through SortHelper.ReSort from
            // ViewState.
            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }

        void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            LinkButton lkb1 = (LinkButton)e.Item.FindControl("lkb1");
            Literal lit1 = (Literal)e.Item.FindControl("lit1");
            Literal lit2 = (Literal)e.Item.FindControl("lit2");
            Literal lit3 = (Literal)e.Item.FindControl("lit3");

            string name = (string)DataBinder.Eval(e.Item.DataItem, "Name");
            string tag = (string)DataBinder.Eval(e.Item.DataItem, "Tag");
            string status = (string)DataBinder.Eval(e.Item.DataItem, "Status");
            DateTime? deadline = (DateTime?)DataBinder.Eval(e.Item.DataItem, "Deadline");
            int time = (int)DataBinder.Eval(e.Item.DataItem, "Time");


            // Long names are cut to 40 characters: a 50-character name keeps its first 37
            // characters plus "...".
            if (name.Length > 40)
            {
                name = name.Substring(0, 37) + "...";
            }
            //set text fields
            lkb1.Text = name;
            lit1.Text = tag;
            lit2.Text = status;
            if (deadline.HasValue)
            {
                // A passed deadline is shown in red, one within Time hours in orange.
                if (deadline.Value < DateTime.Now)
                {
                    lit3.Text = "<span style=\"color:Red;\">" + deadline.Value.ToShortDateString() + "</span>";
                }
                else if (deadline.Value.AddHours(-time) < DateTime.Now)
                {
                    lit3.Text = "<span style=\"color:Orange;\">" + deadline.Value.ToShortDateString() + "</span>";
                }
            }
        }

        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {
            // With HandleListClickEvents set, the click is passed to the parent with the task id;
            // otherwise the task opens in the modal editor, if allowed.
            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                if (CanAddTaskPopup)
                {
                    mcTask.AddDefaultEditLoad(BIZControl.DEMOProjectTask, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            // Either the parent handles New with an empty id, or the modal opens a new task under
            // the current ProjectId with type PROJECT.
            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, null);
            }
            else
            {
                if (CanAddTaskPopup)
                {
                    mcTask.AddDefaultEditNew(BIZControl.DEMOProjectTask, ProjectId, ObjectTypeProject);
                }
            }
        }

        void mcTask_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }
        #endregion
    }
}
