/*
 * Declares the shared types of the container controls. These are the button-bar actions and the
 * two handler shapes that report them, the kinds of control a container can load, a three-way
 * visible state, and the interfaces that contained, list and editable controls implement.
 */
using System;
using System.Web.UI.WebControls;

namespace BL.BIZControls
{
    /// <summary>
    /// The action a container's button bar raises.
    /// </summary>
    public enum ActionType { Save, SaveClose, SaveNew, New, Delete, Cancel }

    /// <summary>
    /// Handlers receive the sender and the button-bar action that fired, typed as ActionType rather
    /// than text.
    /// </summary>
    public delegate void ButtonsHandler(object sender, ActionType actionType);

    /// <summary>
    /// The action arrives as a free string, so nothing here limits it to the ActionType names.
    /// </summary>
    public delegate void DoActionHandler(object sender, string selectedAction);

    /// <summary>
    /// The application controls a container can load, see ControlContainerBase.GetControlPath.
    /// </summary>
    public enum BIZControl
    {
        DemoBusinessType, DemoCompany, DemoCompanyList, DemoEmployee, DemoEmployeeList,
        DEMOCustomer, DEMOCustomerList, DEMOProject, DEMOProjectList, DEMOProjectTask, DEMOProjectTaskList,
        DEMOProjectMemberList, User, UserList, Group, GroupList, GroupPermissionList, Role, RolesList,
        RolePermissionList, ObjectRoleList, FileArchiveList, FolderList, Folder, FileUpload, File, Test
    }

    public enum VisibleState { Active, Underlying, Closed }

    public interface IContainedControl
    {
        ControlContainerBase ContainerControl { get; set; }
        VisibleState ControlState { get; set; }
    }

    public interface IListControl
    {
    }

    public interface IBIZControlDefaultMethods
    {
        void DefaultEditNew();
        void DefaultEditNew(Guid Id, string editByType);
        void DefaultEditLoad(Guid Id);
        void DefaultListLoad();
        void DefaultListLoad(Guid Id, string loadByType);
    }
}
