using System;
using System.Web.UI;

namespace BL.BIZControls
{
    /// <summary>
    /// Event that fires when the modal is closed
    /// </summary>
    /// <param name="sender">The object fired the event</param>
    /// <param name="e">The EventArgs sent by the fired event</param>
    public delegate void ModalControlClosing(object sender, EventArgs e);

    /// <summary>
    /// Event that fires when a control is loaded into the container
    /// </summary>
    /// <param name="sender">The object fired the event</param>
    /// <param name="e">The EventArgs sent by the fired event</param>
    public delegate void ControlLoaded(object sender, EventArgs e);

    /// <summary>
    /// Event that fires when a cyclical error is found
    /// </summary>
    /// <param name="sender">The object fired the event</param>
    /// <param name="e">The EventArgs sent by the fired event</param>
    public delegate void CycleError(object sender, EventArgs e);

    /// <summary>
    /// Class containing the extended functionality of the ModalContainer
    /// </summary>
    public partial class ModalContainer : ControlContainerBase
    {
        private bool _ActivateParent = false;

        /// <summary>
        /// Wether to unload the contained control when closing
        /// </summary>
        public bool UnLoadControlOnClose
        {
            get
            {
                // Defaults to true, so a closed modal drops its contained control unless told
                // otherwise.
                return (ViewState["UnLoadControlOnClose"] != null ? (bool)ViewState["UnLoadControlOnClose"] : true);
            }
            set
            {
                ViewState["UnLoadControlOnClose"] = value;
            }
        }

        /// <summary>
        /// Event that is fired when the modal is closing
        /// </summary>
        public event ModalControlClosing ModalClosing;

        /// <summary>
        /// Event that is fired when the control is loaded into the container
        /// </summary>
        public event ControlLoaded BIZControlLoaded;

        /// <summary>
        /// Event that is fired when a cyclical error is found
        /// </summary>
        public event CycleError UserControlCycleError;

        /// <summary>
        /// Event that is fired to indicate the height of of the Scroll panel has changed
        /// </summary>
        public event EventHandler FormScrollStyleChanged;

        /// <summary>
        /// The Width of the modal window
        /// </summary>
        public int Width
        {
            get
            {
                return (ViewState["width"] != null ? (int)ViewState["width"] : 0);
            }
            set
            {
                int width = value;
                // Hidden field holding the client window width; the requested width is capped to
                // it. For example, 900 requested with a window of 700 stores 700. A non-numeric
                // value makes int.Parse throw.
                if (this.ModalDialog_ww.Value != "" && int.Parse(this.ModalDialog_ww.Value) < value)
                {
                    width = int.Parse(this.ModalDialog_ww.Value);
                }
                ViewState["width"] = width;

                this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Width);
                this.ModalDialog.Style.Add(HtmlTextWriterStyle.Width, width.ToString() + "px");
            }
        }

        /// <summary>
        /// The height of the modal
        /// </summary>
        public int Height
        {
            get
            {
                return (ViewState["height"] != null ? (int)ViewState["height"] : 0);
            }
            set
            {
                int height = value;
                // Same cap as Width, using the client window height; 450 requested with a window
                // of 400 stores 400.
                if (this.ModalDialog_wh.Value != "" && int.Parse(this.ModalDialog_wh.Value) < value)
                {
                    height = int.Parse(this.ModalDialog_wh.Value);
                }
                ViewState["height"] = height;

                this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Height);
                this.ModalDialog.Style.Add(HtmlTextWriterStyle.Height, height.ToString() + "px");
            }
        }

        /// <summary>
        /// Center the modal window
        /// </summary>
        public void CenterDialog()
        {
            // Position values from the client are copied as given, with no unit added; empty
            // fields leave the current position unchanged.
            if (this.ModalDialog_t.Value != "")
            {
                this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Top);
                this.ModalDialog.Style.Add(HtmlTextWriterStyle.Top, this.ModalDialog_t.Value);
            }
            if (this.ModalDialog_l.Value != "")
            {
                this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Left);
                this.ModalDialog.Style.Add(HtmlTextWriterStyle.Left, this.ModalDialog_l.Value);
            }
        }

        /// <summary>
        /// Force the size of the modal to the supplied size
        /// </summary>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        public void SetModalSize(int width, int height)
        {
            this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Width);
            this.ModalDialog.Style.Add(HtmlTextWriterStyle.Width, width.ToString() + "px");

            this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Height);
            this.ModalDialog.Style.Add(HtmlTextWriterStyle.Height, height.ToString() + "px");

            // Only contained controls that have a "formscroll" element get an inner scroll height;
            // others keep just the outer dialog size.
            if (this.ContainedControl.FindControl("formscroll") != null)
            {
                System.Web.UI.HtmlControls.HtmlControl fs = (System.Web.UI.HtmlControls.HtmlControl)this.ContainedControl.FindControl("formscroll");
                bool TabBlock = false;
                bool SubNavBlock = false;
                if (this.ContainedControl is BIZControlBase)
                {
                    TabBlock = ((BIZControlBase)this.ContainedControl).SetTabSize;
                    SubNavBlock = ((BIZControlBase)this.ContainedControl).SetSubNavSize;
                }
                int scrollHeight = GetScrollHeight(height, this.btnGUI.Visible, TabBlock, SubNavBlock);

                fs.Style.Remove(HtmlTextWriterStyle.Height);
                fs.Style.Add(HtmlTextWriterStyle.Height, scrollHeight.ToString() + "px");

                fs.Style.Remove(HtmlTextWriterStyle.Overflow);
                fs.Style.Add(HtmlTextWriterStyle.Overflow, "auto");


                if (this.ContainedControl is BIZListControl)
                {
                    System.Web.UI.HtmlControls.HtmlControl ls = ((BIZListControl)this.ContainedControl).ListScroll;
                    if (ls != null)
                    {
                        int fpHeight = ((BIZListControl)this.ContainedControl).FormPartHeight;
                        if (((BIZListControl)this.ContainedControl).PagerSpace)
                        {
                            // Extra room reserved for the pager below the list.
                            fpHeight += 59;
                        }
                        ls.Style.Remove(HtmlTextWriterStyle.Height);
                        // The list scroll area is the form scroll height minus the fixed form
                        // part. For example, scroll height 300 with FormPartHeight 100 and a pager
                        // gives 300 - 159 = 141px. Nothing stops this from going negative.
                        ls.Style.Add(HtmlTextWriterStyle.Height, (scrollHeight - fpHeight).ToString() + "px");

                        ls.Style.Remove(HtmlTextWriterStyle.Overflow);
                        ls.Style.Add(HtmlTextWriterStyle.Overflow, "auto");
                    }
                }
                if (this.FormScrollStyleChanged != null)
                {
                    this.FormScrollStyleChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Calculate the scroll height based on the height and wheather the containers featurs are displayed
        /// </summary>
        /// <param name="height">The height of the modal window</param>
        /// <param name="buttonBlock">Wether the container has its buttons activated</param>
        /// <param name="tabBlock">Wether the container has a tab block</param>
        /// <param name="subNavBlock">Wether the container has a sub nav block</param>
        /// <returns>Returns the calculated size for scroll panel</returns>
        public int GetScrollHeight(int height, bool buttonBlock, bool tabBlock, bool subNavBlock)
        {
            // Subtracts fixed pixel allowances from the dialog height. For example, 450 with
            // buttons, tabs and no sub navigation gives 450 - 115 - 60 = 275, or 260 in a
            // Mozilla/Firefox browser. The result can be zero or negative for small heights.
            if (Request.Browser.Browser.ToLower().Contains("mozilla") || Request.Browser.Browser.ToLower().Contains("firefox"))
            {
                height = height - 15;
            }
            if (buttonBlock)
            {
                height = height - 115;
            }
            else
            {
                height = height - 70;
            }
            if (tabBlock)
            {
                height = height - 60;
            }

            if (subNavBlock)
            {
                height = height - 45;
            }

            return height;
        }

        /// <summary>
        /// Sets an open style on the parent div container
        /// </summary>
        /// <param name="open">Whether to set to opend</param>
        public void SetOpenStyle(bool open)
        {
            if (open)
            {
                // Clearing the whole style also drops any other inline style on the container, not
                // just display.
                this.Container.Style.Clear();
                this.Container.Style.Remove(HtmlTextWriterStyle.Display);
            }
            else
            {
                this.Container.Style.Add(HtmlTextWriterStyle.Display, "none");
                if (this.ContainedControl is IContainedControl)
                {
                    ((IContainedControl)this.ContainedControl).ControlState = VisibleState.Closed;
                }
            }
        }

        /// <summary>
        /// Sets the styles based on the state of the contained control
        /// </summary>
        public void SetStateStyles()
        {
            if (this.ContainedControl is IContainedControl)
            {
                VisibleState state = ((IContainedControl)this.ContainedControl).ControlState;
                // The active dialog sits at z-index 102 above underlying ones at 101, and only the
                // active one shows the backdrop, so nested modals stack with a single overlay.
                if (state == VisibleState.Active)
                {
                    this.ModalDialog.Style.Remove(HtmlTextWriterStyle.ZIndex);
                    this.ModalDialog.Style.Add(HtmlTextWriterStyle.ZIndex, "102");
                    this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Overflow);
                    this.ModalDialog.Style.Add(HtmlTextWriterStyle.Overflow, "auto");
                    this.ModalPopupBG.Visible = true;
                }
                else if (state == VisibleState.Underlying)
                {
                    this.ModalDialog.Style.Remove(HtmlTextWriterStyle.ZIndex);
                    this.ModalDialog.Style.Add(HtmlTextWriterStyle.ZIndex, "101");
                    this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Overflow);
                    this.ModalDialog.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
                    this.ModalPopupBG.Visible = false;
                }
                else if (state == VisibleState.Closed)
                {
                    this.ModalPopupBG.Visible = false;
                    this.ModalDialog.Style.Remove(HtmlTextWriterStyle.Overflow);
                    this.ModalDialog.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
                }
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Must run in OnInit so the placeholder and button bar are wired before view state
            // reloads the control.
            this.ContainedControlContainer = this.phControl;
            this.ButtonsControl = this.btnGUI;
            this.btnGUI.ButtonsClick += new ButtonsHandler(btnGUI_ButtonsClick);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // Dynamically loaded controls are not recreated by the framework, so the contained
            // control is reloaded right after view state so its own state and events survive the
            // postback.
            AddControl();
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Done at render time so positions and state styles reflect every change made during
            // the request.
            CenterDialog();

            SetStateStyles();
            this.litTitle.Text = this.Title;
            base.Render(writer);
        }

        private void btnGUI_ButtonsClick(object sender, ActionType actionType)
        {
            CallButtonEvent(this, actionType);

            // Save keeps the dialog open; other actions close it unless a handler set
            // CancelCommand, which is reset here for the next click.
            if (this.Page.IsValid)
            {
                if (actionType != ActionType.Save)
                {
                    if (!this.CancelCommand)
                        this.ModalClose();
                    this.CancelCommand = false;
                }
            }
        }

        protected void Close_Click(object sender, EventArgs e)
        {
            // Treated as Cancel so handlers see the same action as the Cancel button before the
            // modal closes.
            CallButtonEvent(this, ActionType.Cancel);
            this.ModalClose();
        }

        public void Clear()
        {
            this.phControl.Controls.Clear();
            this.ControlPath = null;
            this.ContainedControl = null;
        }

        public void AddControl(BIZControl typeOfControl)
        {
            this.ControlPath = this.GetControlPath(typeOfControl);
            AddControl();
        }

        private void AddControl()
        {
            if (this.ControlPath != null)
            {
                ContainedControl = null;
                bool validLoad = true;
                // A control already in the placeholder is reused when it is the one ControlPath
                // names, so calling AddControl twice in one request does not load a second copy;
                // a control of another path is dropped for the one asked for.
                if (this.phControl.Controls.Count > 0 && ((TemplateControl)this.phControl.Controls[0]).AppRelativeVirtualPath != this.ControlPath)
                    this.phControl.Controls.Clear();
                if (this.phControl.Controls.Count == 0)
                {
                    // Zero means unset; defaults are 350 by 450 px.
                    if (this.Width == 0) this.Width = 350;
                    if (this.Height == 0) this.Height = 450;

                    // Called once more below; this result is unused.
                    CheckInsidePopup(this);

                    Control uc = this.LoadControl(this.ControlPath);

                    bool isCycle = false;
                    // The cycle check only runs when this container is nested inside another
                    // modal.
                    if (CheckInsidePopup(this))
                    {
                        isCycle = CheckCycleError(this, uc);
                    }
                    if (isCycle)
                    {
                        // With no handler attached, a cyclic control is still not added, yet
                        // validLoad stays true.
                        if (this.UserControlCycleError != null)
                        {
                            this.UserControlCycleError(this, new EventArgs());
                            validLoad = false;
                        }
                    }
                    else
                    {
                        ContainedControl = uc;
                        if (ContainedControl is IContainedControl)
                        {
                            ((IContainedControl)ContainedControl).ContainerControl = this;
                            // Only an already active control resizes the ancestor modals to this
                            // size.
                            if (((IContainedControl)ContainedControl).ControlState == VisibleState.Active)
                                SetModalHirSize(this.Parent, Width, Height);
                        }
                        phControl.Controls.Add(ContainedControl);
                        // Keeps the button bar's validation group in step with this container.
                        this.btnGUI.SetValGroupPrefix(this.ValGroupPrefix);
                    }
                }
                else
                {
                    ContainedControl = phControl.Controls[0];
                }

                if (ContainedControl != null)
                {
                    if (this.BIZControlLoaded != null)
                    {
                        this.BIZControlLoaded(this, new EventArgs());
                    }
                }
                else
                {
                    validLoad = false;
                }

                // Missing display state means closed, so a newly loaded container stays hidden
                // until ModalOpen is called.
                if (this.ViewState["display"] == null || this.ViewState["display"].ToString() == "none")
                {
                    SetOpenStyle(false);
                    this.ViewState["display"] = "none";
                    ResetParentModalHirSize(this.Parent);
                }
                else
                {
                    if (validLoad)
                    {
                        this.ModalOpen();
                    }
                    else
                    {
                        // A failed load closes and unloads so the control is not retried on the
                        // next postback.
                        this.ModalClose(true);
                    }

                }
            }
            else
            {
                SetOpenStyle(false);
                this.ViewState["display"] = "none";
            }
        }

        public void ModalOpen()
        {
            SetOpenStyle(true);
            this.ViewState["display"] = "";
            if (this.ContainedControl is IContainedControl)
            {
                ((IContainedControl)this.ContainedControl).ControlState = VisibleState.Active;
            }

            this.SetModalSize(this.Width, this.Height);
            // Ancestor modals are marked Underlying and resized to this dialog's size so the stack
            // lines up.
            this.SetModalHirSize(this.Parent, this.Width, this.Height);
        }

        public void ModalClose()
        {
            ModalClose(this.UnLoadControlOnClose);
        }

        public void ModalClose(bool unloadControl)
        {
            SetOpenStyle(false);
            this.ViewState["display"] = "none";
            if (this.ModalClosing != null)
            {
                // ModalClosing fires before the control may be unloaded, so handlers can still
                // read the contained control.
                this.ModalClosing(this, new EventArgs());
            }
            // Flags that the nearest parent modal should become Active again; the flag is cleared
            // once used.
            this._ActivateParent = true;
            ResetParentModalHirSize(this.Parent);
            if (unloadControl)
            {
                this.Clear();
            }
        }

        protected void SetModalHirSize(System.Web.UI.Control container, int width, int height)
        {
            // Walks up the control tree to the page, treating every ModalContainer on the way as
            // an underlying dialog.
            if (container != null && container != this.Page)
            {
                if (container is ModalContainer)
                {
                    if (((ModalContainer)container).ContainedControl is IContainedControl)
                    {
                        ((IContainedControl)((ModalContainer)container).ContainedControl).ControlState = VisibleState.Underlying;
                    }
                    ((ModalContainer)container).SetModalSize(width, height);
                }
                SetModalHirSize(container.Parent, width, height);
            }
        }

        protected void ResetParentModalHirSize(System.Web.UI.Control container)
        {
            if (container != null && container != this.Page)
            {
                if (container is ModalContainer)
                {
                    // The parent goes back to its own stored size, and the modals above it take
                    // that size.
                    int width = ((ModalContainer)container).Width;
                    int height = ((ModalContainer)container).Height;
                    ((ModalContainer)container).SetModalSize(width, height);
                    if (((ModalContainer)container).ContainedControl is IContainedControl
                        && this._ActivateParent)
                    {
                        ((IContainedControl)((ModalContainer)container).ContainedControl).ControlState = VisibleState.Active;
                        this._ActivateParent = false;
                    }
                    SetModalHirSize(container.Parent, width, height);
                }
                else
                {
                    // Non-modal controls are skipped until the nearest ModalContainer is found.
                    ResetParentModalHirSize(container.Parent);
                }

            }
        }

        /// <summary>
        /// Check wether C is inside a ModalContainer
        /// </summary>
        /// <param name="C">Control to test</param>
        /// <returns>Whether the control is inside a ModalContainer</returns>
        private bool CheckInsidePopup(System.Web.UI.Control C)
        {
            if (C.Parent != null)
            {
                if (C.Parent is ModalContainer)
                {
                    return true;
                }
                else
                {
                    return CheckInsidePopup(C.Parent);
                }
            }
            else return false;
        }

        /// <summary>
        /// Check for cyclical errors between the controls
        /// </summary>
        /// <param name="C">Control to test</param>
        /// <param name="uc">Comparison UserControl</param>
        /// <returns>Whether the Control contains an instance of an identical UserControl</returns>
        private bool CheckCycleError(System.Web.UI.Control C, System.Web.UI.Control uc)
        {
            if (C.Parent != null)
            {
                // Only an exact type match counts as a cycle, so a derived or base type of the
                // same control is not detected.
                if (C.Parent.GetType() == uc.GetType())
                {
                    return true;
                }
                else
                {
                    return CheckCycleError(C.Parent, uc);
                }
            }
            else return false;
        }

        /// <summary>
        /// Check wether a UserControl can be loaded into this ModalContainer and its parents
        /// </summary>
        /// <param name="uc">UserControl to check</param>
        /// <returns>Whether the UserControl can be loaded without causing cyclical errors</returns>
        public bool CanAddPopupControl(System.Web.UI.Control uc)
        {
            if (CheckCycleError(this, uc))
                return false;
            else return true;
        }

        /// <summary>
        /// Check wether a BIZControl can be loaded into this ModalContainer and its parents
        /// </summary>
        /// <param name="typeOfControl">BIZControl to check</param>
        /// <returns>Whether the UserControl can be loaded without causing cyclical errors</returns>
        public bool CanAddPopupControl(BIZControl typeOfControl)
        {
            // Loads a throwaway instance just to learn its type; it is never added to the page.
            System.Web.UI.UserControl uc = (System.Web.UI.UserControl)this.LoadControl(GetControlPath(typeOfControl));
            if (CheckCycleError(this, uc))
                return false;
            else return true;
        }

        public void AddDefaultEditNew(BIZControl typeOfControl)
        {
            ControlPath = GetControlPath(typeOfControl);
            AddControl();
            ((IBIZControlDefaultMethods)this.ContainedControl).DefaultEditNew();
            ModalOpen();
        }

        public void AddDefaultEditNew(BIZControl typeOfControl, System.Guid Id, string editByType)
        {
            ControlPath = GetControlPath(typeOfControl);
            AddControl();
            ((IBIZControlDefaultMethods)this.ContainedControl).DefaultEditNew(Id, editByType);
            ModalOpen();
        }

        public void AddDefaultEditLoad(BIZControl typeOfControl, System.Guid Id)
        {
            ControlPath = GetControlPath(typeOfControl);
            AddControl();
            ((IBIZControlDefaultMethods)this.ContainedControl).DefaultEditLoad(Id);
            ModalOpen();
        }

        public void AddDefaultListLoad(BIZControl typeOfControl)
        {
            AddDefaultListLoad(typeOfControl, false);
        }

        public void AddDefaultListLoad(BIZControl typeOfControl, System.Guid Id, string loadByType)
        {
            AddDefaultListLoad(typeOfControl, Id, loadByType, false);
        }

        public void AddDefaultListLoad(BIZControl typeOfControl, bool pickerControl)
        {
            ControlPath = GetControlPath(typeOfControl);
            AddControl();
            // ContainedListControl must be set by the loaded control; its picker flag is set
            // before the list loads.
            this.ContainedListControl.PickerControl = pickerControl;
            ((IBIZControlDefaultMethods)this.ContainedControl).DefaultListLoad();
            ModalOpen();
        }

        public void AddDefaultListLoad(BIZControl typeOfControl, System.Guid Id, string loadByType, bool pickerControl)
        {
            ControlPath = GetControlPath(typeOfControl);
            AddControl();
            this.ContainedListControl.PickerControl = pickerControl;
            ((IBIZControlDefaultMethods)this.ContainedControl).DefaultListLoad(Id, loadByType);
            ModalOpen();
        }
    }
}
