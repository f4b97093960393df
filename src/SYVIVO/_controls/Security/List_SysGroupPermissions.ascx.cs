/*
 * Shows every object and system function for one user group as checkboxes, grouped into sections
 * by object type, and saves the checked set back to the group. DefaultListLoad with "GROUP" stores
 * the group id in ViewState and binds lv to Security_GetObjectAndSystemFunctions. For each bound
 * item, List_ListDataBound writes raw HTML into litDispGroupHtml whenever the object type changes,
 * and RenderControl closes the section left open. On Save or SaveClose, Save replaces the group's
 * function links with the checked rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DalreRen;
using BL;
using BL.BetterControls;
using BL.BIZControls;
using AjaxControlToolkit;

namespace SYVIVO._controls.Security
{
  public class List_SysGroupPermissions :
    BIZListControl, IBIZControlDefaultMethods
  {
    #region Members
    protected Panel pnlInfo;
    protected BalloonPopupExtender btnInfo_BalloonPopupExtender;
    protected _Button btnInfo;
    protected HtmlGenericControl formscroll;
    protected ListView lv;
    protected Literal litEndDispGroupHtml;
    /// <summary>
    /// The only loadByType value DefaultListLoad acts on; any other value is ignored.
    /// </summary>
    public const string ObjectTypeGroup = "GROUP";

    #endregion

    #region Properties

    public Guid GroupId
    {
      // Guid.Empty stands for "no group" when nothing is stored yet.
      get { return ViewState["GroupId"] != null ? (Guid)ViewState["GroupId"] : Guid.Empty; }
      set { ViewState["GroupId"] = value; }
    }

    public List<Guid> GroupFunctionTypes
    {
      get { return ViewState["GroupFunctionTypes"] != null ? (List<Guid>)ViewState["GroupFunctionTypes"] : null; }
      set { ViewState["GroupFunctionTypes"] = value; }
    }

    #endregion

    #region IBIZControlDefaultMethods

    public void DefaultListLoad()
    {
    }

    public void DefaultListLoad(Guid Id, string loadByType)
    {
      if (loadByType == ObjectTypeGroup) LoadGroupPermissions(Id);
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

    #region Eventhandlers

    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack || !InitLoaded)
      {
        InitLoaded = true;
      }
    }

    protected override void OnInit(EventArgs e)
    {
      // Assigned before base.OnInit, so lv is already set when base initialization runs.
      ListControl = lv;

      base.OnInit(e);

      NeedsData += List_NeedsData;

      // Set by PageContainer.AddControl before this control is added, so it is available here when
      // the control is hosted that way.
      if (ContainerControl != null)
      {
        ContainerControl.Title = "Grupprättigheter";
        ContainerControl.ButtonsClick += ContainerControl_ButtonsClick;
        ContainerControl.ShowButtons(true, true, true, false);
        if (ModalContainerControl != null)
        {
          ModalContainerControl.Width = 1000;
          ModalContainerControl.Height = 700;
        }
      }
      ListDataBound += List_ListDataBound;

    }


    /// <summary>
    /// If any section was opened, this closes its list, its column div and its row div.
    /// </summary>
    public override void RenderControl(HtmlTextWriter writer)
    {
      if (_LastObjectType != "")
      {
        litEndDispGroupHtml.Text = "</ul></div></div>";
      }
      base.RenderControl(writer);
    }
    #endregion

    /// <summary>
    /// Grouping state carried from one item's binding to the next; LoadList does not reset it.
    /// </summary>
    private string _LastObjectType = "";
    private int _ObjTypeCount = 0;

    #region Methods
    private void ToggleButtons()
    {
      
    }

    private void List_NeedsData(bool sorting)
    {
      LoadList(sorting);
    }

    #region Button event handler
    private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
    {
      // Both Save and SaveClose save the current checkbox selection.
      if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
      {
        Save();
      }
    }
    #endregion


    private void ResetIdProperties()
    {
      GroupId = Guid.Empty;
      lv.DataSource = null;
      lv.DataBind();
    }

    public void LoadGroupPermissions(Guid groupId)
    {
      // Clearing binds an empty list before the new id is stored and the real list is bound.
      ResetIdProperties();
      GroupId = groupId;
      LoadList(true);
    }

    public void Clear()
    {
      ResetIdProperties();
    }


    private void LoadList(bool sorting)
    {
      InitLoaded = true;
      SYVIVOEntities entities = BaseBL.GetEnt();

      // Data is queried for the group id held in ViewState.
      lv.DataSource = entities.Security_GetObjectAndSystemFunctions(GroupId);
      lv.DataBind();
      
    }

    private void List_ListDataBound(object sender, ListViewItemEventArgs e)
    {
      // Each data item must expose FunctionId, ObjectType, ObjectTypeName and HasFunction.
      Literal litDispGroupHtml = (Literal)e.Item.FindControl("litDispGroupHtml");
      _CheckBox chkSel = (_CheckBox)e.Item.FindControl("chkSel");

      Guid functionId = (Guid)DataBinder.Eval(e.Item.DataItem, "FunctionId");
      string objectType = (string)DataBinder.Eval(e.Item.DataItem, "ObjectType");
      string objectTypeName = (string)DataBinder.Eval(e.Item.DataItem, "ObjectTypeName");
      bool permittedGroup = (bool)DataBinder.Eval(e.Item.DataItem, "HasFunction");

      string dispGroupHtml = "";

      // A checkbox starts checked when the group already has that function.
      chkSel.Checked = permittedGroup;

      // Sections fill rows two at a time. With object types A, B and C, A opens a row and a column
      // (count 1), and B adds a second column to that row (count 2). On the next item the count
      // resets to 0, so C closes that row and starts a new one.
      if (_ObjTypeCount == 2)
      {
        _ObjTypeCount = 0;
      }

      // Visa vilken sektion
      if (_LastObjectType != objectType)
      {
        // An item whose type matches the previous item's type gets no markup and stays in the open
        // list.
        if (_LastObjectType != "")
        {
          dispGroupHtml += "</ul></div>";
          if (_ObjTypeCount == 0)
          {
            dispGroupHtml += "</div><div class=\"row\">";
          }
          dispGroupHtml += "<div class=\"five columns\">";
          dispGroupHtml += "<h3>" + objectTypeName + "</h3>";
          dispGroupHtml += "<ul class=\"block-grid two-up mobile\">";
        }
        else
        {
          if (_ObjTypeCount == 0)
          {
            dispGroupHtml += "<div class=\"row\">";
          }
          dispGroupHtml += "<div class=\"five columns\">";
          dispGroupHtml += "<h3>" + objectTypeName + "</h3>";
          dispGroupHtml += "<ul class=\"block-grid two-up mobile\">";
        }
        litDispGroupHtml.Text = dispGroupHtml;
        _ObjTypeCount++;
      }
      _LastObjectType = objectType;
    }

    private void Save()
    {
      SYVIVOEntities entities = BaseBL.GetEnt();
      UserGroup userGroup = entities.UserGroups.FirstOrDefault(q => q.UserGroupId == GroupId);

      // Rensa först
      userGroup.SystemFunctionTypes.Clear();
      userGroup.ObjectFunctionTypes.Clear();
      // The removal is committed on its own before the new set is built, so the final SaveChanges
      // only adds links.
      entities.SaveChanges();

      // Each selected key holds the function id at index 0 and a type key at index 1. "#System"
      // marks a system function, and any other value marks an object function.
      List<DataKey> selDataKeys = lv.GetSelectedDataKeys("chkSel");
      List<Guid> selectedSFT = new List<Guid>();
      List<Guid> selectedOFT = new List<Guid>();
      foreach (DataKey dataKey in selDataKeys)
      {
        Guid functionId = (Guid)dataKey.Values[0];
        string key = (string)dataKey.Values[1];
        if (key == "#System")
        {
          selectedSFT.Add((Guid)dataKey.Values[0]);
        }
        else
        {
          selectedOFT.Add((Guid)dataKey.Values[0]);
        }
      }

      // The query runs only when something in that category was checked, and it fetches just the
      // matching function types to link to the group.
      if (selectedSFT.Count > 0)
      {
        var sfTypes = entities.SystemFunctionTypes.Where(q => selectedSFT.Contains(q.SystemFunctionTypeId));
        foreach (SystemFunctionTypes sysFuncType in sfTypes)
        {
          userGroup.SystemFunctionTypes.Add(sysFuncType);
        }
      }

      if (selectedOFT.Count > 0)
      {
        var objTypes = entities.ObjectFunctionTypes.Where(q => selectedOFT.Contains(q.ObjectFunctionTypeId));
        foreach (ObjectFunctionTypes objFuncType in objTypes)
        {
          userGroup.ObjectFunctionTypes.Add(objFuncType);
        }
      }

      entities.SaveChanges();
    }
    #endregion
  }
}
