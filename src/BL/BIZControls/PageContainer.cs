/*
 * Hosts one dynamically loaded user control in the phControl placeholder, under a title literal
 * and a buttons bar. Callers choose a control type, which GetControlPath turns into ControlPath;
 * AddControl then loads or reuses that control, and the AddDefault helpers call one of its
 * IBIZControlDefaultMethods entry points. On postback, LoadViewState calls AddControl again, so
 * the control is rebuilt from the ControlPath value present at that point. Clicks on btnGUI are
 * passed on through CallButtonEvent, and BIZControlLoaded fires each time AddControl ends up with
 * a contained control.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace BL.BIZControls
{
  public class PageContainer : ControlContainerBase
  {
    /// <summary>
    /// Backing delegate for BIZControlLoaded, invoked only from AddControl.
    /// </summary>
    private ControlLoaded bizControlLoaded;
    public event ControlLoaded BIZControlLoaded
    {
      add { bizControlLoaded += value; }
      remove { bizControlLoaded -= value; }
    }
    protected CollapsiblePanelExtender expPanel;
    protected Panel pnlHead;
    protected Literal litTitle;
    protected Panel pnlContainer;
    protected PlaceHolder phControl;
    protected ControlContainerButtonsGUI btnGUI;
    #region Event handlers

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
    }

    protected override void LoadViewState(object savedState)
    {
      base.LoadViewState(savedState);
      // Runs after base.LoadViewState, so the dynamic control is recreated on postback with the
      // ControlPath value present after state is restored, before postback events reach it.
      AddControl();
    }

    protected override void OnInit(EventArgs e)
    {
      base.OnInit(e);
      // Points the base class at this container's own placeholder and buttons bar.
      ContainedControlContainer = phControl;
      ButtonsControl = btnGUI;
      btnGUI.ButtonsClick += btnGUI_ButtonsClick;
      
      // Title is written here and again in Render, so a title set later by the contained control
      // (for example in its OnInit) is still what gets rendered.
      litTitle.Text = Title;
    }

    

    protected override void Render(HtmlTextWriter writer)
    {
      litTitle.Text = Title;
      base.Render(writer);
    }
    #endregion

    #region Button event handler
    private void btnGUI_ButtonsClick(object sender, ActionType actionType)
    {
      CallButtonEvent(this, actionType);
    }
    #endregion

    public void Clear()
    {
      // Clear
      phControl.Controls.Clear();
      // Resetting ControlPath means a later AddControl, including the one from LoadViewState,
      // loads nothing.
      ControlPath = null;
      ContainedControl = null;
    }
    public void AddControl(BIZControl typeOfControl)
    {
      ControlPath = GetControlPath(typeOfControl);
      
      AddControl();
      
    }

    private void AddControl()
    {
      // Reset first so ContainedControl stays null when ControlPath is null.
      ContainedControl = null;
      if (ControlPath != null)
      {
        // The placeholder holds at most one control; if the one ControlPath names was already added
        // this request, it is reused rather than loaded twice, and one of another path is dropped.
        if (phControl.Controls.Count > 0 && ((TemplateControl)phControl.Controls[0]).AppRelativeVirtualPath != ControlPath)
          phControl.Controls.Clear();
        if (phControl.Controls.Count == 0)
        {
          // The back-reference is set before Controls.Add, so the child's OnInit, which catches up
          // when it joins the tree, can already use ContainerControl.
          ContainedControl = LoadControl(ControlPath);

          if (ContainedControl is IContainedControl)
          {
            ((IContainedControl)ContainedControl).ContainerControl = this;
          }
          phControl.Controls.Add(ContainedControl);
          // The validation group prefix is applied only when a control is freshly loaded, not when
          // an existing one is reused.
          btnGUI.SetValGroupPrefix(ValGroupPrefix);
        }
        else
        {
          ContainedControl = phControl.Controls[0];
        }
        

        if (ContainedControl != null)
        {

          // Raise BIZControlLoaded event
          if (bizControlLoaded != null)
          {
            bizControlLoaded(this, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// The loaded control must implement IBIZControlDefaultMethods, because the cast below is not
    /// checked.
    /// </summary>
    public void AddDefaultEditNew(BIZControl typeOfControl)
    {
      ControlPath = GetControlPath(typeOfControl);
      AddControl();
      
      ((IBIZControlDefaultMethods)ContainedControl).DefaultEditNew();
      
    }
    /// <summary>
    /// Id and editByType are passed through unchanged to the contained control's DefaultEditNew.
    /// </summary>
    public void AddDefaultEditNew(BIZControl typeOfControl, Guid Id, string editByType)
    {
      ControlPath = GetControlPath(typeOfControl);
      AddControl();
     
      ((IBIZControlDefaultMethods)ContainedControl).DefaultEditNew(Id, editByType);
      
    }

    public void AddDefaultEditLoad(BIZControl typeOfControl, Guid Id)
    {
      ControlPath = GetControlPath(typeOfControl);
      AddControl();
      
      ((IBIZControlDefaultMethods)ContainedControl).DefaultEditLoad(Id);
      
    }

    public void AddDefaultListLoad(BIZControl typeOfControl)
    {
      ControlPath = GetControlPath(typeOfControl);
      AddControl();
      
      ((IBIZControlDefaultMethods)ContainedControl).DefaultListLoad();
      
    }

    /// <summary>
    /// For example, passing a group id with "GROUP" reaches
    /// List_SysGroupPermissions.DefaultListLoad, which loads that group's permissions.
    /// </summary>
    public void AddDefaultListLoad(BIZControl typeOfControl, Guid Id, string loadByType)
    {
      ControlPath = GetControlPath(typeOfControl);
      AddControl();
      

      ((IBIZControlDefaultMethods)ContainedControl).DefaultListLoad(Id, loadByType);
    }
  }
}
