/*
 * Provides two base classes for user controls that live inside a page or modal container.
 * BIZControlBase keeps its settings in ViewState so they survive postbacks, and it forwards button
 * clicks to subscribers only when HandleButtonClick is on. BIZListControl builds on it for
 * controls that show a ListView. A derived control assigns ListControl and ActionDropDown before
 * calling base.OnInit, which then hooks the ListView's sorting, paging, data-binding and layout
 * events. Paging and sorting become a NeedsData request that the derived control answers by
 * reloading its data, while selections and clicks reach the host through events.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYVIVO.BL.Security;
using SYVIVO.BL;
using System.Collections.Generic;

namespace BL.BIZControls
{
    #region BIZControl
    /// <summary>
    /// Every flag below is stored in ViewState under its own key and reads as false until it has
    /// been set, so a value set on the first request still holds on postbacks.
    /// </summary>
    public class BIZControlBase : UserControl, IContainedControl
    {
        /// <summary>
        /// This is a plain property, not stored in ViewState, so it must be assigned again on every
        /// request before code such as List_Groups.OnInit reads it.
        /// </summary>
        public ControlContainerBase ContainerControl { get; set; }
        /// <summary>
        /// Returns null when the control has no child with the id "formscroll"; a child of another
        /// type makes the cast throw.
        /// </summary>
        public HtmlControl FormScrollControll { get { return (HtmlControl)this.FindControl("formscroll"); } }
        /// <summary>
        /// Typed view of ContainerControl that is null when the host is not a ModalContainer, so
        /// callers test it for null before closing or sizing the modal.
        /// </summary>
        public ModalContainer ModalContainerControl { get { return ContainerControl is ModalContainer ? (ModalContainer)ContainerControl : null; } }
        public PageContainer PageContainerControl { get { return ContainerControl is PageContainer ? (PageContainer)ContainerControl : null; } }

        /// <summary>
        /// Derived controls use this to run one-time setup; List_Groups fills its action list only
        /// while this is still false.
        /// </summary>
        protected bool InitLoaded
        {
            get
            {
                return ViewState["InitLoaded"] != null ? (bool)ViewState["InitLoaded"] : false;
            }
            set
            {
                ViewState["InitLoaded"] = value;
            }
        }
        public VisibleState ControlState
        {
            get
            {
                return ViewState["ControlState"] != null ? (VisibleState)ViewState["ControlState"] : default(VisibleState);
            }
            set
            {
                ViewState["ControlState"] = value;
            }
        }
        public bool HandleButtonClick
        {
            get
            {
                return ViewState["HandleButtonClick"] != null ? (bool)ViewState["HandleButtonClick"] : false;
            }
            set
            {
                ViewState["HandleButtonClick"] = value;
            }
        }
        /// <summary>
        /// Event subscriptions are not persisted, so handlers must be attached again on each
        /// request, unlike the HandleButtonClick flag.
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, Guid objectId, string objectType, string commandName);
        public event ButtonClickEventHandler HandledButtonClick;
        public bool SetTabSize
        {
            get
            {
                return ViewState["SetTabSize"] != null ? (bool)ViewState["SetTabSize"] : false;
            }
            set
            {
                ViewState["SetTabSize"] = value;
            }
        }
        public bool SetSubNavSize
        {
            get
            {
                return ViewState["SetSubNavSize"] != null ? (bool)ViewState["SetSubNavSize"] : false;
            }
            set
            {
                ViewState["SetSubNavSize"] = value;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return ViewState["ReadOnly"] != null ? (bool)ViewState["ReadOnly"] : false;
            }
            set
            {
                ViewState["ReadOnly"] = value;
            }
        }

        /// <summary>
        /// The event is raised only when HandleButtonClick is true and at least one handler is
        /// attached; otherwise the click is dropped without error.
        /// </summary>
        protected void CallHandledButtonClick(object sender, Guid objectId, string objectType, string commandName)
        {
            if (HandleButtonClick)
            {
                if (HandledButtonClick != null)
                {
                    HandledButtonClick(sender, objectId, objectType, commandName);
                }
            }
        }
    }
    #endregion
    #region BIZListControl
    /// <summary>
    /// A derived control must set ListControl and ActionDropDown before this class's OnInit runs,
    /// or no ListView events are hooked.
    /// </summary>
    public class BIZListControl : BIZControlBase, IListControl
    {
        /// <summary>
        /// Raised with false after a page change and with true before a sort is applied, so the
        /// subscriber can reload data with or without reapplying the stored sort.
        /// </summary>
        protected delegate void NeedsDataHandler(bool sorting);
        protected event NeedsDataHandler NeedsData;


        public delegate void SelectedChanged(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems);
        public event SelectedChanged ListSelect;
        public delegate void ClickEventHandler(object sender, Guid objectId, string objectType);
        public event ClickEventHandler HandledListClick;
        public event ClickEventHandler HandledNewItemClick;
        public event EventHandler<ListViewItemEventArgs> ListDataBound;


        public bool HandleListClickEvents
        {
            get
            {
                return ViewState["HandleListClickEvents"] != null ? (bool)ViewState["HandleListClickEvents"] : false;
            }
            set
            {
                ViewState["HandleListClickEvents"] = value;
            }
        }
        public bool HandleNewClickEvent
        {
            get
            {
                return ViewState["HandleNewClickEvent"] != null ? (bool)ViewState["HandleNewClickEvent"] : false;
            }
            set
            {
                ViewState["HandleNewClickEvent"] = value;
            }
        }
        /// <summary>
        /// Reads null until a list is stored; selection handlers replace it with a new list instead
        /// of appending to an old one.
        /// </summary>
        public List<Guid> SelectedItems
        {
            get
            {
                return ViewState["SelectedItems"] != null ? (List<Guid>)ViewState["SelectedItems"] : null;
            }
            set
            {
                ViewState["SelectedItems"] = value;
            }
        }
        /// <summary>
        /// Defaults to true. The setter also shows or hides ActionDropDown, so ActionDropDown must
        /// already be assigned when this is set.
        /// </summary>
        public bool MultipleSelect
        {
            get
            {
                return ViewState["MultipleSelect"] != null ? (bool)ViewState["MultipleSelect"] : true;
            }
            set
            {
                ActionDropDown.Visible = value;
                ViewState["MultipleSelect"] = value;
            }
        }
        public bool PickerControl
        {
            get
            {
                return ViewState["PickerControl"] != null ? (bool)ViewState["PickerControl"] : false;
            }
            set
            {
                ViewState["PickerControl"] = value;
            }
        }
        public bool HideAction
        {
            get
            {
                return ViewState["HideAction"] != null ? (bool)ViewState["HideAction"] : false;
            }
            set
            {
                ViewState["HideAction"] = value;
            }
        }

        protected DropDownList ActionDropDown { get; set; }
        protected ListView ListControl { get; set; }
        public HtmlControl ListScroll { get; set; }

        /// <summary>
        /// Stored under the key "FormPartSize" and read as 35 until set.
        /// </summary>
        public int FormPartHeight
        {
            get
            {
                return ViewState["FormPartSize"] != null ? (int)ViewState["FormPartSize"] : 35;
            }
            set
            {
                ViewState["FormPartSize"] = value;
            }
        }
        public bool PagerSpace
        {
            get
            {
                return ViewState["PagerSpace"] != null ? (bool)ViewState["PagerSpace"] : true;
            }
            set
            {
                ViewState["PagerSpace"] = value;
            }
        }
        /// <summary>
        /// Adds 59 for each row after the first: one row gives 35, and three rows give 35 + 59 * 2
        /// = 153.
        /// </summary>
        protected void SetFormPartHeight(int numRows)
        {
            FormPartHeight = 35 + (59 * (numRows - 1));
        }

        /// <summary>
        /// base.OnInit runs first. The ListView handlers are attached only when the derived class
        /// has already supplied ListControl.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (ListControl != null)
            {
                ListControl.Sorting += new EventHandler<ListViewSortEventArgs>(ListControl_Sorting);
                ListControl.ItemDataBound += new EventHandler<ListViewItemEventArgs>(ListControl_ItemDataBound);
                ListControl.PagePropertiesChanged += new EventHandler(ListControl_PagePropertiesChanged);

                // The scroll element is looked up directly when it is already in the control tree;
                // otherwise the lookup waits until the ListView creates its layout template.
                if (FindControl("listScroll") != null)
                {
                    ListScroll = (HtmlControl)FindControl("listScroll");
                }
                else
                {
                    ListControl.LayoutCreated += new EventHandler(ListControl_LayoutCreated);
                }
            }
        }

        private void ListControl_LayoutCreated(object sender, EventArgs e)
        {
            ListScroll = (HtmlControl)((ListView)sender).FindControl("listScroll");
        }
        private void ListControl_PagePropertiesChanged(object sender, EventArgs e)
        {
            if (NeedsData != null) NeedsData(false);
        }
        /// <summary>
        /// In multi-select mode each row shows its checkbox and hides its select button, and the
        /// reverse in single mode. ListDataBound subscribers run afterwards and can override these
        /// settings.
        /// </summary>
        private void ListControl_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.FindControl("chkSel") != null) e.Item.FindControl("chkSel").Visible = MultipleSelect;
            if (e.Item.FindControl("btnSel") != null) e.Item.FindControl("btnSel").Visible = !MultipleSelect;
            if (ListDataBound != null)
            {
                ListDataBound(sender, e);
            }
        }
        /// <summary>
        /// The subscriber rebinds the data before SortHelper applies the sort expression kept in
        /// ViewState, so the sort works on freshly loaded data.
        /// </summary>
        private void ListControl_Sorting(object sender, ListViewSortEventArgs e)
        {
            if (NeedsData != null) NeedsData(true);
            ListView l = (ListView)sender;
            SortHelper.ListViewOrder(l, ViewState, e);
        }

        /// <summary>
        /// After the host has been told about the selection, a hosting modal is closed, whether or
        /// not any handler was attached.
        /// </summary>
        protected void CallListSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
        {
            if (ListSelect != null)
            {
                ListSelect(sender, e, multipleSelect, selectedItems);
            }
            if (ModalContainerControl != null)
            {
                ModalContainerControl.ModalClose();
            }
        }

        /// <summary>
        /// As with button clicks, the row click reaches subscribers only when HandleListClickEvents
        /// is set.
        /// </summary>
        protected void CallHandleClick(object sender, Guid objectId, string objectType)
        {
            if (HandleListClickEvents)
            {
                if (HandledListClick != null)
                {
                    HandledListClick(sender, objectId, objectType);
                }
            }
        }
        protected void CallNewHandleClick(object sender, Guid objectId, string objectType)
        {
            if (HandleNewClickEvent)
            {
                if (HandledNewItemClick != null)
                {
                    HandledNewItemClick(sender, objectId, objectType);
                }
            }
        }
    }
    #endregion
}
