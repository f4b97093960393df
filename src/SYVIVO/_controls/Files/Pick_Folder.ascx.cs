/*
 * Single-folder picker: a dropdown holding only the chosen folder or a placeholder, a button that
 * opens the folder list in a modal container, and a required validator. SelectedId lives in
 * ViewState, and Populate rebuilds the dropdown from the database for that id. A choice made in
 * the modal list arrives through ListSelect at Pick_ListSelect, which stores it, raises
 * SelectedChanged and repopulates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;

namespace SYVIVO._controls.Files
{
    public partial class Pick_Folder : UserControl
    {
        #region subclasses
        /// <summary>
        /// Receives the newly stored SelectedId, which is Guid.Empty when the selection was
        /// cleared.
        /// </summary>
        public delegate void SelectedIndexChanged(Guid selectedId);
        #endregion

        #region standardegenskaper

        /// <summary>
        /// Guid.Empty means that no folder is chosen; Populate also resets it to Guid.Empty when
        /// the stored folder no longer exists.
        /// </summary>
        public Guid SelectedId
        {
            get { return (ViewState["SelectedId"] != null ? (Guid)ViewState["SelectedId"] : Guid.Empty); }
            set { ViewState["SelectedId"] = value; }
        }

        public string Description
        {
            get { return lbl.Text; }
            set { lbl.Text = value; }
        }

        /// <summary>
        /// sätter tooltip på både labeln och dropdownlist
        /// </summary>
        public string ToolTip
        {
            get { return lbl.ToolTip; }
            set { lbl.ToolTip = value; ddl.ToolTip = value; }
        }

        /// <summary>
        /// Only the open button is affected; the dropdown keeps its own state.
        /// </summary>
        public bool Enabled
        {
            get { return btnOpen.Enabled; }
            set { btnOpen.Enabled = value; }
        }

        #endregion

        public event SelectedIndexChanged SelectedChanged;

        /// <summary>
        /// Set by Populate, so the dropdown is built once and later postbacks rely on its
        /// ViewState.
        /// </summary>
        public bool InitLoaded
        {
            get { return (ViewState["InitLoaded"] != null ? (bool)ViewState["InitLoaded"] : false); }
            set { ViewState["InitLoaded"] = value; }
        }

        /// <summary>
        /// Backed by btnOpen.Visible, so once OnInit has hidden the button this property also reads
        /// false.
        /// </summary>
        public bool EditFunction
        {
            get { return btnOpen.Visible; }
            set { btnOpen.Visible = value; }
        }

        public string ReqValidationGroup
        {
            get { return reqVal.ValidationGroup; }
            set { reqVal.ValidationGroup = value; }
        }

        public bool ReqValEnabled
        {
            get { return reqVal.Enabled; }
            set { reqVal.Enabled = value; }
        }

        public Guid PickerRootFolder
        {
            get { return (ViewState["PickerRootFolder"] != null ? (Guid)ViewState["PickerRootFolder"] : Guid.Empty); }
            set { ViewState["PickerRootFolder"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Builds the dropdown on the first request, or on a postback where it was never built.
            if (!IsPostBack || !InitLoaded)
                Populate();

            // Event subscriptions do not survive postbacks, so the list handler is attached again
            // on each load whenever the modal holds a list.
            if (mContainer.ContainedControl != null)
            {
                ((BIZListControl)mContainer.ContainedControl).ListSelect += new BIZListControl.SelectedChanged(Pick_ListSelect);
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // An empty tooltip falls back to the description text.
            if (ToolTip == "")
                ToolTip = Description;
            // The " error" class is appended while the validator fails and stripped once it
            // passes, and it marks the label and the dropdown together.
            if (reqVal.IsValid)
            {
                lbl.CssClass = lbl.CssClass.Replace(" error", "");
                ddl.CssClass = ddl.CssClass.Replace(" error", "");
            }
            else
            {
                lbl.CssClass += " error";
                ddl.CssClass += " error";
            }
            // The label id follows the dropdown id, for example "ddl" gives "ddl_label".
            lbl.ID = ddl.ID + "_label";
            base.Render(writer);
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The button stays visible only if EditFunction was already true and the modal
            // container may add the folder list.
            btnOpen.Visible = EditFunction && mContainer.CanAddPopupControl(BIZControl.FolderList);

        }
        protected void Open_Click(object sender, EventArgs e)
        {
            // Subscribed before the load so that the loaded folder list is switched to single
            // selection and its settings are applied.
            mContainer.BIZControlLoaded += new ControlLoaded(mContainer_BIZControlLoaded);
            mContainer.AddDefaultListLoad(BIZControl.FolderList, SelectedId, "SELECTED", true);
        }

        void mContainer_BIZControlLoaded(object sender, EventArgs e)
        {
            if (mContainer.ContainedControlExists)
            {
                ((List_Folders)mContainer.ContainedControl).MultipleSelect = false;
                ((List_Folders)mContainer.ContainedControl).ApplySettings();
            }
        }
        void Pick_ListSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
        {
            // The first selected id is taken; an empty selection gives Guid.Empty and so clears
            // the pick.
            Guid selId = Guid.Empty;
            if (selectedItems.Count > 0)
            {
                selId = selectedItems[0];
            }

            // The event is raised and the dropdown rebuilt only when the selection actually
            // changed.
            if (selId != this.SelectedId)
            {
                SelectedId = selId;
                if (SelectedChanged != null)
                    SelectedChanged(SelectedId);

                Populate();
            }
        }
        public void Reload()
        {
            Populate();
        }

        #region Funktioner
        private void Populate()
        {
            InitLoaded = true;
            SYVIVOEntities ent = BaseBL.GetEnt();

            // The placeholder item's value is Guid.Empty, so the required validator treats it as
            // no choice.
            reqVal.InitialValue = Guid.Empty.ToString();

            ddl.Items.Clear();
            ddl.ToolTip = "Välj mapp";
            lbl.ToolTip = "Välj mapp";

            if (SelectedId == Guid.Empty)
            {

                ddl.Items.Add(new ListItem("--- Välj mapp---", Guid.Empty.ToString()));
            }
            else
            {
                Folder folder = ent.Folders.FirstOrDefault(q => q.FolderId == SelectedId);
                if (folder != null)
                {
                    ddl.ToolTip = "Mapp: " + folder.FolderName + " är vald";
                    lbl.ToolTip = "Mapp: " + folder.FolderName + " är vald";
                    ddl.Items.Add(new ListItem(folder.FolderName, folder.FolderId.ToString()));
                }
                else
                {
                    // A folder id that is no longer found is reset to Guid.Empty and shown as the
                    // placeholder.
                    SelectedId = Guid.Empty;
                    ddl.Items.Add(new ListItem("--- Välj mapp---", Guid.Empty.ToString()));
                }

            }
            // The dropdown has exactly one item, whose value equals SelectedId, so this selects
            // it.
            ddl.SelectedValue = SelectedId.ToString();

        }
        #endregion

    }
}
