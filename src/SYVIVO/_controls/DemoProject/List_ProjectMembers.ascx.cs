using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;
using BL;

namespace SYVIVO._controls.DemoProject
{
  public partial class List_ProjectMembers : BIZListControl, IBIZControlDefaultMethods
  {
    //constants
    public const string ObjectTypeProject = "PROJECT";

    //types of clicks are good to have,
    //if you have more clickable things
    public const string EventTypeOpenUserDetail = "OpenUserDetail";
    public const string EventTypeOpenSelectUsers = "OpenSelectUsers";

    #region Default Methods (IBIZControlDefaultMethods)

    /// <summary>
    /// Loading needs a project id, so the parameterless overload is not supported.
    /// </summary>
    public void DefaultListLoad()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// A null loadByType is treated the same as ObjectTypeProject.
    /// </summary>
    public void DefaultListLoad(Guid Id, string loadByType = null)
    {
      if (loadByType == null || loadByType == ObjectTypeProject)
      {
        LoadProjectMembers(Id);
      }
      else
      {
        //this message should never appear
        throw new ArgumentException("No matching type in loadByType. Use appropriate ObjectType... constant");
      }
    }

    public void DefaultEditNew()
    {
      throw new NotSupportedException();
    }

    public void DefaultEditNew(Guid Id, string editByType=null)
    {
      throw new NotSupportedException();
    }

    public void DefaultEditLoad(Guid Id)
    {
      throw new NotSupportedException();
    }

    #endregion

    #region Private properties

    private bool CanAddUserListPopup
    {
      // When nothing is stored yet, this reads as true, so the add button is allowed by default.
      get { return ViewState["CanAddUserListPopup"] != null ? (bool)ViewState["CanAddUserListPopup"] : true; }
      set { ViewState["CanAddUserListPopup"] = value; }
    }
    private bool CanAddUserEdtiPopup
    {
      get { return ViewState["CanAddUserEdtiPopup"] != null ? (bool)ViewState["CanAddUserEdtiPopup"] : true; }
      set { ViewState["CanAddUserEdtiPopup"] = value; }
    }

    private Guid ProjectId
    {
      get { return ViewState["ProjectId"] != null ? (Guid)ViewState["ProjectId"] : Guid.Empty; }
      set { ViewState["ProjectId"] = value; }
    }

    //filtering
    public string FilterBy_FirstName
    {
      get { return ViewState["FilterBy_FirstName"] != null ? (string)ViewState["FilterBy_FirstName"] : ""; }
      set { ViewState["FilterBy_FirstName"] = value; }
    }
    public string FilterBy_LastName
    {
      get { return ViewState["FilterBy_LastName"] != null ? (string)ViewState["FilterBy_LastName"] : ""; }
      set { ViewState["FilterBy_LastName"] = value; }
    }


    #endregion

    #region "Page and Control Events"
    protected void Page_Load(object sender, EventArgs e)
    {
      // FillActionList appends to the dropdown, and its items survive postbacks in ViewState, so
      // running this on every request would repeat the options.
      if (!IsPostBack || !InitLoaded)
      {
        ApplySettings();
      }

      // Event subscriptions are not kept across postbacks, so the select handler is attached again
      // on every request.
      if (mcSelectUsers.ContainedListControl != null)
      {
        mcSelectUsers.ContainedListControl.ListSelect += NewMembersSelect;
      }
    }

    protected override void OnInit(EventArgs e)
    {
      //base control setup
      ActionDropDown = ddlAction;
      ListControl = lv;

      base.OnInit(e);

      NeedsData += List_NeedsData;
      ListDataBound += List_ListDataBound;

      if (ContainerControl != null)
      {
        ContainerControl.Title = "Projektmedlemmar";//Project Members
        ContainerControl.ShowButtons(false, false, false, false);

        if (ModalContainerControl != null)
        {
          ModalContainerControl.Width = 800;
          ModalContainerControl.Height = 500;
          ModalContainerControl.FormScrollStyleChanged += ModalContainerControl_FormScrollStyleChanged;
        }

        // These flags are only set when there is a container; otherwise they keep the ViewState
        // default of true.
        CanAddUserListPopup = mcSelectUsers.CanAddPopupControl(BIZControl.UserList);
        CanAddUserEdtiPopup = mcEditUser.CanAddPopupControl(BIZControl.User);
      }

      mcEditUser.ModalClosing += mcEditUser_ModalClosing;
      btnAdd.Click += btnAdd_Click;
    }

    #endregion

    #region "Methods"
    public void ApplySettings()
    {
      InitLoaded = true;

      FillActionList();
    }

    private void FillActionList()
    {
      // The value "-" marks "do nothing". The separator below uses it too, so choosing either one
      // only reloads the list.
      ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
      // "Välj" is offered only when the control is used as a picker.
      if (PickerControl)
      {
        ddlAction.Items.Add(new ListItem("Välj", "SEL"));
        ddlAction.Items.Add(new ListItem("-------", "-"));
      }
      ddlAction.Items.Add(new ListItem("Radera", "DEL"));
    }

    private void ToggleButtons()
    {
      //add buttons
      BaseBL.BtnOpenEnabled(btnAdd, CanAddUserListPopup, ViewState);
    } 
    #endregion

    #region "Modal Control Events"
    private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
    {
    }
    #endregion

    #region "Page Control Events"
    //there is something needs data
    private void List_NeedsData(bool sorting)
    {
      LoadList(sorting);
    }

    protected void btnSel_Command(object sender, CommandEventArgs e)
    {
      // A single-row select replaces any earlier selection with exactly one id.
      SelectedItems = new List<Guid>();
      SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
      CallListSelect(this, null, MultipleSelect, SelectedItems);
    }

    protected void btnAction_Click(object sender, EventArgs e)
    {
      if (ddlAction.SelectedValue != "-")
      {
        // These are the data keys of the rows whose chkSel checkbox is ticked.
        var selectedItems = lv.GetSelectedDataKeys("chkSel");

        if (ddlAction.SelectedValue == "SEL")
        {
          //select

          //not really nice but acceptable because this is not large number and
          //it is not a loop, it fill fire only on click
          SelectedItems = new List<Guid>();
          foreach (var d in selectedItems)
          {
            Guid itemId = Guid.Parse(d.Value.ToString());
            SelectedItems.Add(itemId);
          }
          
          //tell the world about what we have selected
          CallListSelect(this, null, MultipleSelect, SelectedItems);
        }
        else 
        {
          // Every action other than SEL ends in SaveChanges. An action value with no branch here
          // saves nothing new.
          var ent = BaseBL.GetEnt();

          if (ddlAction.SelectedValue == "DEL")
          {
            //Deletes
            var UserIds = selectedItems.Select(d => Guid.Parse(d.Value.ToString())).ToList();

            // Limited to the current project, so the same user's membership in other projects is
            // kept.
            var result = from q in ent.ProjectMembers
                         where q.ProjectId == ProjectId
                         && UserIds.Contains(q.UserId)
                         select q;

            foreach (var a in result)
            {
              ent.DeleteObject(a);
            }
          }


          //finally
          ent.SaveChanges();
        }
      }

      // Reloading with sorting false makes LoadList reapply the sort saved in ViewState.
      LoadList(false);
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
      // The filters are kept in ViewState, so later reloads reuse them. An empty box removes that
      // filter.
      FilterBy_FirstName = txtSearchFirstName.Text;
      FilterBy_LastName = txtSearchLastName.Text;

      LoadList(true);
    } 
    #endregion

    #region Public Methods

    private void ResetIdProperties()
    {
      // The old rows are unbound before the id is cleared, so nothing from the previous project
      // stays visible.
      lv.DataSource = null;
      lv.DataBind();

      ProjectId = Guid.Empty;
    }

    public void LoadProjectMembers(Guid projectId)
    {
      //cleanup
      ResetIdProperties();

      ProjectId = projectId;

      LoadList(true);
    }

    /// <summary>
    /// Use this to clear the control before reusing it for some other project
    /// </summary>
    public void Clear()
    {
      ResetIdProperties();
    }

    public void AddUsers(List<Guid> userIds)
    {
      // Guid.Empty means no project has been loaded yet.
      if (ProjectId == Guid.Empty)
      {
        throw new ArgumentNullException("ProjectId is missing, You need to run LoadProjectMembers first to the current project");
      }

      //prefilter, no need to process existing members to add again
      var ent = BaseBL.GetEnt();

      var proResult = from q in ent.Projects
                      where q.ProjectId == ProjectId
                      select q;

      var project = proResult.FirstOrDefault();

      var existResult = from q in ent.ProjectMembers
                        where q.ProjectId == ProjectId
                          && userIds.Contains(q.UserId)
                        select q;
      // These are the requested users who are already members of this project.
      List<Guid> existUsers = existResult.Select(s => s.UserId).ToList();

      // This changes the caller's list: after the call it holds only the ids that were newly
      // added.
      userIds.RemoveAll(q =>  existUsers.Contains(q));

      //Create ProjectMembers
      foreach (var user in userIds)
      {
        ProjectMember pm = ProjectMember.CreateProjectMember(ProjectId, user);
        ent.ProjectMembers.AddObject(pm);
      }

      //save
      ent.SaveChanges();
    }
    #endregion
    
    #region Private Methods

    /// <summary>
    /// Binds the users who have a membership in ProjectId, narrowed by the stored name filters.
    /// Only UserId, FirstName and LastName reach the list.
    /// </summary>
    private void LoadList(bool sorting)
    {
      // Set here too, so a list loaded from code counts as initialised on the next Page_Load.
      InitLoaded = true;

      //french syntax, easier to follow

      var ent = BaseBL.GetEnt();

      var result = from q in ent.UserProfiles
                   where q.ProjectMembers.FirstOrDefault(sq => sq.ProjectId == ProjectId) != null
                   select q;

      //apply some filters

      if (result != null)
      {
        // An empty string means "no filter". Non-empty values match as a substring, so "an"
        // matches "Anna" and "Johan" wherever the data comparison allows it.
        if (FilterBy_FirstName != "")
        {
          result = result.Where(q => q.FirstName.Contains(FilterBy_FirstName));
        }
        if (FilterBy_LastName != "")
        {
          result = result.Where(q => q.LastName.Contains(FilterBy_LastName));
        }
      }


      //LinQ does not have something simple to convert a type to another type without the new keyword
      //that is why such a weird looking selector is doind it
      lv.DataSource = result.Select(Q => new
                                                          {
                                                            UserId = Q.UserId
                                                            ,
                                                            FirstName = Q.FirstName
                                                            ,
                                                            LastName = Q.LastName
                                                          });

      // After a plain reload (sorting false), the sort saved in ViewState is applied again to the
      // freshly bound data.
      lv.DataBind();

      //sort style apply
      if (!sorting) SortHelper.ReSort(lv, ViewState);
    }

    private void List_ListDataBound(object sender, ListViewItemEventArgs e)

    {
      LinkButton lnkDetail = (LinkButton)e.Item.FindControl("lkb1");
      LinkButton lnkSelect = (LinkButton)e.Item.FindControl("lkb2");

      //buttons
      BaseBL.BtnOpenEnabled(lnkDetail, CanAddUserEdtiPopup, ViewState);

      BaseBL.BtnOpenEnabled(lnkSelect, CanAddUserEdtiPopup, ViewState);
    }

    protected void OpenDetail_Command(object sender, CommandEventArgs e)
    {
      //1: which onr is the case
      //1.a) open in division tag
      //1.b) invoke external handler

      //1.b)
      if (HandleListClickEvents)
      {
        //parameters is a bit ambigious, remember, when you use parameter passing, you are restricted to use only one thing
        //as command args, if you need other thins as well, you need to know where to look for them
        //this case, this is how we know the command type
        CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), List_ProjectMembers.EventTypeOpenUserDetail);
      }
      else //1a)
      {
        if (CanAddUserEdtiPopup)
        {
          //this way it does not have to loaded again from the database
          //we simply pass down to a child control
          mcEditUser.AddDefaultEditLoad(BIZControl.User, Guid.Parse(e.CommandArgument.ToString()));
        }
      }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      if (HandleNewClickEvent)
      {
        // No row is involved when adding, so Guid.Empty is passed as the id.
        CallNewHandleClick(this, Guid.Empty, List_ProjectMembers.EventTypeOpenSelectUsers);
      }
      else
      {
        //1a)
        if (CanAddUserListPopup)
        {
          // Opens the user list in the modal. Users chosen there come back through
          // NewMembersSelect.
          mcSelectUsers.AddDefaultListLoad(BIZControl.UserList, true);
        }
      }
    }

    private void mcEditUser_ModalClosing(object sender, EventArgs e)
    {
      // The list is reloaded after the edit popup closes, so edited names appear.
      LoadList(false);
    }

    /// <summary>
    /// Adds the picked users to the project, then rebinds with sorting true. Ids that are already
    /// members are dropped inside AddUsers.
    /// </summary>
    private void NewMembersSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
    {
      //grab users
      this.AddUsers(selectedItems);


      //this control does not auto update maybe on the next update
      LoadList(true);
    }
    #endregion
  }
}
