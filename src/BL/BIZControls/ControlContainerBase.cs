/*
 * Hosts one application user control inside a container and owns the shared save, cancel, do and
 * delete buttons for it. The host assigns ContainedControl, ContainedControlContainer and
 * ButtonsControl. On Load, the contained control's runtime type name becomes the validation-group
 * prefix sent to the buttons, which gives ValGroupSave, ValGroupClose and ValGroupDelete. Button
 * presses reach the contained control through the ButtonsClick event, which CallButtonEvent
 * raises. Path, title and the cancel flag live in ViewState so they survive postbacks, and
 * GetControlPath maps BIZControl values to the .ascx file to load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BIZControls
{
    public class ControlContainerBase : UserControl
    {
        // container for application controls
        private Control containedControl;
        /// <summary>
        /// Parent whose child controls hold the loaded control; ContainedControlExists counts its
        /// children, so this must be assigned before that property is read.
        /// </summary>
        private Control containedControlContainer;
        private ControlContainerButtonsGUI buttonsControl;

        #region properiers

        public Control ContainedControl
        {
            get { return containedControl; }
            set { containedControl = value; }
        }

        public Control ContainedControlContainer
        {
            get { return containedControlContainer; }
            set { containedControlContainer = value; }
        }

        public ControlContainerButtonsGUI ButtonsControl
        {
            get { return buttonsControl; }
            set { buttonsControl = value; }
        }

        /// <summary>
        /// True once the container has at least one child, whether or not ContainedControl has been
        /// set.
        /// </summary>
        public bool ContainedControlExists
        {
            get { return ContainedControlContainer.Controls.Count > 0; }
        }

        /// <summary>
        /// App-relative path of the loaded control, kept in ViewState; it is null until set.
        /// </summary>
        public string ControlPath
        {
            get { return ViewState["ControlPath"] != null ? (string)ViewState["ControlPath"] : null; }
            set { ViewState["ControlPath"] = value; }
        }

        public string Title
        {
            get { return ViewState["Title"] != null ? (string)ViewState["Title"] : "";  }
            set { ViewState["Title"] = value; }
        }

        /// <summary>
        /// Raised by CallButtonEvent with this container as sender; contained edit controls
        /// subscribe in their OnInit and switch on the ActionType.
        /// </summary>
        public event ButtonsHandler ButtonsClick;

        /// <summary>
        /// Typed views of ContainedControl: each returns null when no control is contained or it is
        /// of the other kind, so callers test for null instead of casting.
        /// </summary>
        public BIZListControl ContainedListControl
        {
            get { return ContainedControl is BIZListControl ? (BIZListControl)ContainedControl : null; }
        }

        public BIZEditControl ContainedEditControl
        {
            get { return ContainedControl is BIZEditControl ? (BIZEditControl)ContainedControl : null; }
        }

        /// <summary>
        /// Defaults to false when never stored.
        /// </summary>
        public bool CancelCommand
        {
            get { return ViewState["CancelCommand"] != null ? (bool)ViewState["CancelCommand"] : false; }
            set { ViewState["CancelCommand"] = value; }
        }


        /// <summary>
        /// Group names are the prefix plus a fixed suffix: a contained control whose runtime type
        /// is named Edit_Role gives Edit_Role_SAVE, Edit_Role_CLOSE and Edit_Role_DELETE. With no
        /// contained control the prefix is empty, which gives just _SAVE.
        /// </summary>
        public string ValGroupSave
        {
            get { return ValGroupPrefix + "_SAVE"; }
        }

        public string ValGroupClose
        {
            get { return ValGroupPrefix + "_CLOSE"; }
        }

        public string ValGroupDelete
        {
            get { return ValGroupPrefix + "_DELETE"; }
        }

        protected string ValGroupPrefix
        {
            get { return ContainedControl == null ? "" : ContainedControl.GetType().Name; }
        }

        #endregion

        /// <summary>
        /// Forwards the four visibility flags to ButtonsControl, which must already be assigned.
        /// </summary>
        public void ShowButtons(bool OK, bool Cancel, bool DO, bool Delete)
        {
            ButtonsControl.ShowButtons(OK, Cancel, DO, Delete);
        }

        /// <summary>
        /// The source argument is not passed on; subscribers receive this container as sender.
        /// Nothing happens when no handler is attached.
        /// </summary>
        protected void CallButtonEvent(object source, ActionType actionType)
        {
            if (ButtonsClick != null) ButtonsClick(this, actionType);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Skipped when nothing is contained, since ValGroupPrefix would be empty;
            // ButtonsControl must be set whenever a contained control is.
            if (ContainedControl != null)
            {
                ButtonsControl.SetValGroupPrefix(ValGroupPrefix);
            }
        }

        /// <summary>
        /// Maps a BIZControl value to its app-relative .ascx path through the switch. Any value
        /// without a case leaves ret empty, and the final check turns that into null, so callers
        /// get null rather than an empty string.
        /// </summary>
        protected string GetControlPath(BIZControl typeOfControl)
        {
            string ret = string.Empty;

            switch (typeOfControl)
            {
                case BIZControl.DemoBusinessType:
                    ret = "~/_controls/Demo/Edit_BusinessType.ascx";
                    break;

                case BIZControl.DemoCompany:
                    ret = "~/_controls/Demo/Edit_Company.ascx";
                    break;

                case BIZControl.DemoCompanyList:
                    ret = "~/_controls/Demo/List_Companies.ascx";
                    break;

                case BIZControl.DemoEmployee:
                    ret = "~/_controls/Demo/Edit_Employee.ascx";
                    break;

                case BIZControl.DemoEmployeeList:
                    ret = "~/_controls/Demo/List_Employees.ascx";
                    break;

                case BIZControl.DEMOCustomer:
                    ret = "~/_controls/DemoProject/Edit_Customer.ascx";
                    break;

                case BIZControl.DEMOCustomerList:
                    ret = "~/_controls/DemoProject/List_Customers.ascx";
                    break;

                case BIZControl.DEMOProject:
                    ret = "~/_controls/DemoProject/Edit_Project.ascx";
                    break;

                case BIZControl.DEMOProjectList:
                    ret = "~/_controls/DemoProject/List_Projects.ascx";
                    break;

                case BIZControl.DEMOProjectTask:
                    ret = "~/_controls/DemoProject/Edit_ProjectTask.ascx";
                    break;

                case BIZControl.DEMOProjectTaskList:
                    ret = "~/_controls/DemoProject/List_ProjectTasks.ascx";
                    break;

                case BIZControl.DEMOProjectMemberList:
                    ret = "~/_controls/DemoProject/List_ProjectMembers.ascx";
                    break;

                case BIZControl.User:
                    ret = "~/_controls/Users/Edit_User.ascx";
                    break;

                case BIZControl.UserList:
                    ret = "~/_controls/Users/List_Users.ascx";
                    break;

                case BIZControl.Group:
                    ret = "~/_controls/Users/Edit_Group.ascx";
                    break;

                case BIZControl.GroupList:
                    ret = "~/_controls/Users/List_Groups.ascx";
                    break;

                case BIZControl.GroupPermissionList:
                    ret = "~/_controls/Security/List_SysGroupPermissions.ascx";
                    break;

                case BIZControl.Role:
                    ret = "~/_controls/Security/Edit_Role.ascx";
                    break;

                case BIZControl.RolesList:
                    ret = "~/_controls/Security/List_Roles.ascx";
                    break;

                case BIZControl.RolePermissionList:
                    ret = "~/_controls/Security/List_RolePermissions.ascx";
                    break;

                case BIZControl.ObjectRoleList:
                    ret = "~/_controls/Security/List_ObjectRoles.ascx";
                    break;

                case BIZControl.FileArchiveList:
                    ret = "~/_controls/Files/List_FileArchive.ascx";
                    break;

                case BIZControl.FolderList:
                    ret = "~/_controls/Files/List_Folders.ascx";
                    break;

                case BIZControl.Folder:
                    ret = "~/_controls/Files/Edit_Folder.ascx";
                    break;

                case BIZControl.FileUpload:
                    ret = "~/_controls/Files/Edit_FileUpload.ascx";
                    break;

                case BIZControl.File:
                    ret = "~/_controls/Files/Edit_File.ascx";
                    break;

                case BIZControl.Test:
                    ret = "~/_controls/Files/Test.ascx";
                    break;
            }

            if (!string.IsNullOrEmpty(ret)) return ret;
            else return null;
        }
    }
}
