/*
 * Edits one task of a project: its name, description, deadline, tag, time and status. It runs
 * inside a container control or standalone with the "SAVE" group. A new task must first know its
 * project: DefaultEditNew with the "PROJECT" type, or a direct NewTask call, stores the project id
 * in ViewState before LoadTask clears the form. DefaultEditLoad instead loads an existing task and
 * takes the project id from it. The container's Save, SaveClose and Delete buttons then call Save
 * or Delete, which act on CurrentId and, for a new task, on the stored project id.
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
    public partial class Edit_ProjectTask : BIZEditControl, IBIZControlDefaultMethods
    {
        public const string ObjectTypeProject = "PROJECT";

        #region Interfacemethods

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
            throw new NotImplementedException();
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
            // Only a call made for a project is accepted, and Id is then the project's id, not a
            // task's. Any other type throws.
            if (editByType == ObjectTypeProject)
            {
                NewTask(Id); 
            }
            else throw new NotImplementedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            LoadTask(Id);
        }

        #endregion Interfacemethods

        /// <summary>
        /// Kept in ViewState because it is set on the request that opens the form but is read by
        /// Save on a later postback.
        /// </summary>
        private Guid ProjectId
        {
            get
            {
                return (ViewState["ProjectId"] != null) ? (Guid)ViewState["ProjectId"] : Guid.Empty;
            }
            set
            {
                ViewState["ProjectId"] = value;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ApplySettings runs on the first request, or on a postback where LoadTask has not yet
            // set InitLoaded.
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
                ContainerControl.Title = "Administrera uppgift";
                //Capturing button clicks on containerControl to make save, check, send and delete functions work.
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                //Checking if containerControl is run within modalcontainercontrol.
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // Both validators join the container's save group, so Save proceeds only when the
                // name is filled in and the time passes valTime.
                valName.ValidationGroup = ContainerControl.ValGroupSave;
                valTime.ValidationGroup = ContainerControl.ValGroupSave;
            }
            else
            {
                valName.ValidationGroup = "SAVE";
                valTime.ValidationGroup = "SAVE";
            }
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
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }

        private void ToggleButtons()
        {
        }

        /// <summary>
        /// Prepares the form for a new task in the given project.
        /// </summary>
        /// <param name="projectId"></param>
        public void NewTask(Guid projectId)
        {
            // This must be set before LoadTask, which throws for a new task while ProjectId is
            // still Guid.Empty.
            ProjectId = projectId;

            LoadTask(Guid.Empty);
        }

        /// <summary>
        /// Guid.Empty starts a blank new task and needs ProjectId to be set already.
        /// </summary>
        public void LoadTask(Guid taskId)
        {
            InitLoaded = true;
            CurrentId = taskId;
            if (CurrentId != Guid.Empty)
            {
                SYVIVOEntities entities = BaseBL.GetEnt();
                var projectTask = entities.ProjectTasks.FirstOrDefault(q => q.ProjecTasktId == CurrentId);

                // Loading an existing task replaces the stored project id with the task's own, so
                // a later save of this task stays in that project.
                ProjectId = projectTask.ProjectId;
                txtName.Text = projectTask.Name;
                txtDescription.Text = projectTask.Description;
                // A missing deadline shows as an empty box. A set one shows as a short date in the
                // server culture, which Save reads back with DateTime.TryParse.
                txtDeadLine.Text = projectTask.DeadLine.HasValue ? projectTask.DeadLine.Value.ToShortDateString() : "";
                txtTag.Text = projectTask.Tag;
                txtTime.Text = projectTask.Time.ToString();
                selStatus.SelectedValue = projectTask.Status;
            }
            else
            {
                if (this.ProjectId == Guid.Empty)
                {
                    throw new ArgumentException("ProjectId is required for adding a new project task!", "ProjectId");  
                }

                txtName.Text = "";
                txtDescription.Text = "";
                txtDeadLine.Text = "";
                txtTag.Text = "";
                txtTime.Text = "";
                selStatus.ClearSelection();
            }

            ToggleButtons();
        }

        private void Save()
        {
            if (Page.IsValid)
            {
                SYVIVOEntities entities = BaseBL.GetEnt();
                ProjectTask projectTask = null;
                // Shared out variable for the two TryParse calls below.
                DateTime deadLine;
                // A task that was deleted meanwhile is stored anew in the project it was loaded from.
                if (CurrentId == Guid.Empty || !entities.ProjectTasks.Any(q => q.ProjecTasktId == CurrentId))
                {
                    // As with projects, a task deleted meanwhile is re-stored under a newly
                    // generated id.
                    CurrentId = Guid.NewGuid();
                    // Time comes from Int32.Parse on the text box, so "8" becomes 8. Status is the
                    // dropdown's selected value.
                    projectTask = ProjectTask.CreateProjectTask(
                        CurrentId, 
                        ProjectId, 
                        txtName.Text,
                        Int32.Parse(txtTime.Text),
                        selStatus.SelectedValue);
                    projectTask.Description = txtDescription.Text;
                    // An empty or unparsable deadline is stored as null instead of failing.
                    projectTask.DeadLine = DateTime.TryParse(txtDeadLine.Text, out deadLine) ? deadLine : (DateTime?)null;
                    projectTask.Tag = txtTag.Text;

                    entities.ProjectTasks.AddObject(projectTask);
                    entities.SaveChanges();
                }
                else
                {
                    // For an existing task, every field is copied onto the entity fetched from
                    // this context and written with one SaveChanges.
                    projectTask = entities.ProjectTasks.FirstOrDefault(q => q.ProjecTasktId == CurrentId);
                    projectTask.Name = txtName.Text;
                    projectTask.Description = txtDescription.Text;
                    projectTask.DeadLine = DateTime.TryParse(txtDeadLine.Text, out deadLine) ? deadLine : (DateTime?)null;
                    projectTask.Tag = txtTag.Text;
                    projectTask.Time = Int32.Parse(txtTime.Text);
                    projectTask.Status = selStatus.SelectedValue;

                    entities.SaveChanges();
                }
                ToggleButtons();
            }
        }

        private void Delete()
        {
            if (CurrentId != Guid.Empty) //Should never be empty - as delete should only be possible then
            {
                SYVIVOEntities entities = BaseBL.GetEnt();
                var projectTask = entities.ProjectTasks.FirstOrDefault(q => q.ProjecTasktId == CurrentId);

                // A task deleted elsewhere comes back null here and is left as it is.
                if (projectTask != null) entities.DeleteObject(projectTask);
                // SaveChanges runs even when the task was already gone, in which case no delete is
                // pending.
                entities.SaveChanges();
            }
        }

    }
}
