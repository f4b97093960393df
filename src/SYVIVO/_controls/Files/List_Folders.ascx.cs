/*
 * Renders a folder hierarchy as nested HTML lists inside a ListView and offers a picker action for
 * choosing folders. A caller picks a root through DefaultListLoad or one of the three public
 * loaders. Each loader clears the root and flag kept in ViewState, stores the new ones, checks
 * read rights on the root and then calls LoadList. LoadList fetches flat navigation rows tagged
 * with a level and binds them. During binding, List_ListDataBound writes list tags from each row's
 * level compared with the previous level in pNL, and lv_DataBound closes whatever is still open
 * after the last row. Modal closing, the base list's NeedsData event and the action dropdown all
 * reload from the root kept in ViewState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL.BetterControls;
using DalreRen;
using BL.BIZControls;

namespace SYVIVO._controls.Files
{
    public class List_Folders : BIZListControl, IBIZControlDefaultMethods
    {
        #region Fields

        public const string LoadByRoot = "ROOT";
        public const string LoadByFunctionRootFolder = "ROOTFOLDER";
        public const string LoadByCheckRootOnSected = "SELECTED";

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BIZControls.ActionDropDown selAction;
        protected HtmlGenericControl formscroll;
        protected ListView lv;
        protected global::BL.BIZControls.ModalContainer mcFolder;
        
        /// <summary>
        /// pNL and isFirstNode are plain fields, not ViewState, so they start over on each request;
        /// LoadList sets pNL back to 0 before each bind.
        /// </summary>
        private int pNL = 0;
        private bool isFirstNode = true;
        Control prevUl = null;
        Literal litEndHtml = null;

        #endregion

        #region Public functions

        public void DefaultListLoad()
        {
        }
        /// <summary>
        /// loadByType is upper-cased before the comparison, so "root" matches LoadByRoot. A null
        /// value throws from ToUpper, and any unmatched value throws NotImplementedException.
        /// </summary>
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            if (loadByType.ToUpper() == LoadByFunctionRootFolder)
            {
                LoadOnlyByFunctionRootFolder(Id);
            }
            else if (loadByType.ToUpper() == LoadByCheckRootOnSected)
            {
                LoadRootFromCurrent(Id);
            }
            else if (loadByType.ToUpper() == LoadByRoot)
            {
                LoadByRootFolder(Id);
            }
            else
            {
                throw new NotImplementedException();
            }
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

        #region Properties

        private bool CanAddFolderPopup
        {
            get { return ViewState["CanAddFolderPopup"] != null ? (bool)ViewState["CanAddFolderPopup"] : false; }
            set { ViewState["CanAddFolderPopup"] = value; }
        }

        /// <summary>
        /// Kept in ViewState so that reloads on later postbacks use the same root. It reads
        /// Guid.Empty when never set, which CheckPermissionAndLoad rejects.
        /// </summary>
        private Guid RootId
        {
            get { return ViewState["RootID"] != null ? (Guid)ViewState["RootID"] : Guid.Empty; }
            set { ViewState["RootID"] = value; }
        }

        /// <summary>
        /// Passed as the second argument to both navigation-tree queries in LoadList; it reads
        /// false when unset.
        /// </summary>
        private bool OnlyRooFolderType
        {
            get { return ViewState["OnlyRooFolderType"] != null ? (bool)ViewState["OnlyRooFolderType"] : false; }
            set { ViewState["OnlyRooFolderType"] = value; }
        }

        #endregion

        #region Control Events

        protected void Page_Load(object sender, EventArgs e)
        {
            FillActionList();
        }
        
        public void ApplySettings()
        {
            InitLoaded = true;
            FillActionList();
        }

        protected override void OnInit(EventArgs ea)
        {

            // The dropdown's action list and the ListView are handed to the base class before
            // base.OnInit runs.
            ActionDropDown = selAction.ActionList;
            ListControl = lv;
            base.OnInit(ea);

            this.NeedsData += new global::BL.BIZControls.BIZListControl.NeedsDataHandler(List_NeedsData);

            // The title and the 800 by 500 modal size apply only when the control sits in a
            // container, or in a modal container.
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Mappar";
                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }

            // Recomputed on each init and stored in ViewState; mcFolder must already exist here.
            CanAddFolderPopup = mcFolder.CanAddPopupControl(global::BL.BIZControls.BIZControl.Folder);
            mcFolder.ModalClosing += new ModalControlClosing(Modal_Closing);
            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);
            lv.DataBound += new EventHandler(lv_DataBound);
            lv.LayoutCreated  += new EventHandler(lv_LayoutCreated);
            selAction.DoAction += new DoActionHandler(selAction_DoAction);
        }

        #region Modal, Save Popup's

        private void Modal_Closing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        #endregion

        #region List Events

        private void List_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        private void FillActionList()
        {
            // This runs on every Page_Load and again from ApplySettings, so the list is cleared
            // first to keep the items from appearing twice.
            selAction.Items.Clear();
            selAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));

            // In picker mode, "SEL" is added and preselected, followed by a separator whose value
            // is "-" like the placeholder's, so DoAction treats it as no action.
            if (PickerControl)
            {
                selAction.Items.Add(new ListItem("Välj", "SEL"));
                selAction.Items.Add(new ListItem("-------", "-"));
                selAction.SelectedValue = "SEL";
            }
            
            selAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        #endregion

        #endregion

        #region Internal Methods

        private void ResetIdProperties()
        {
            RootId = Guid.Empty;
            OnlyRooFolderType = false;

            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadByRootFolder(Guid rootId)
        {
            // The old root and flag are cleared and the list is bound empty before the new values
            // are set.
            ResetIdProperties();
            RootId = rootId;
            OnlyRooFolderType = false;
            
            CheckPermissionAndLoad();
        }

        public void LoadOnlyByFunctionRootFolder(Guid rootId)
        {
            ResetIdProperties();
            RootId = rootId;
            OnlyRooFolderType = true;

            CheckPermissionAndLoad();
        }

        public void LoadRootFromCurrent(Guid currentId)
        {
            // BaseBL.FOLDERS_ROOT is the fallback when the folder is not found or has no
            // FunctionRootFolder.
            Guid rootId = BaseBL.FOLDERS_ROOT;

            DalreRen.SYVIVOEntities ent = BaseBL.GetEnt();
            Folder folder = ent.Folders.FirstOrDefault(q => q.FolderId == currentId);
            if (folder != null)
            {
                if (folder.FunctionRootFolder.HasValue)
                {
                    rootId = folder.FunctionRootFolder.Value;
                }
            }

            ResetIdProperties();
            RootId = rootId;
            OnlyRooFolderType = false;

            CheckPermissionAndLoad();
        }

        private void CheckPermissionAndLoad()
        {
            // A missing root throws ArgumentException and a failed read check throws
            // AccessViolationException, so LoadList is reached only with a non-empty root the user
            // may read.
            if (RootId == Guid.Empty)
            {
                throw new ArgumentException("RootId saknas!", "RootId");
            }

            if (!SYVIVO.BL.Security.SecurityBL.HasObjectFunction(RootId, "DalreRen.Folder", "FOLDER_READ", "SYS_FILEARCHIVE"))
            {
                throw new AccessViolationException("Du har inte rättigheter till den här mappen");
            }
            
            LoadList(true);
        }

        private void LoadList(bool sorting)
        {
            // LoadList can be reached before ApplySettings has run, so settings are applied here
            // first.
            if (!InitLoaded)
            {
               ApplySettings();
            }

            DalreRen.SYVIVOEntities ent = BaseBL.GetEnt();

            IEnumerable<DalreRen.Navigation> fileTreeList = null;
            
            // Users with the SYS_FILEARCHIVE system function get the full tree. All other users
            // get the tree filtered by their user id and FOLDER_READ.
            if (SYVIVO.BL.Security.SecurityBL.HasSysFunction("SYS_FILEARCHIVE"))
            {
                // ToArray runs the query once, so the bind works on a fixed list.
                fileTreeList = ent.Folder_GetFullNavTree(RootId, OnlyRooFolderType).ToArray();
            }
            else
            {
                fileTreeList = ent.Folder_GetNavTree(RootId, OnlyRooFolderType, BaseBL.UserId, "FOLDER_READ").ToArray();
            }
            
            // pNL must start at 0 so that the first row's level is measured against the top level.
            pNL = 0;
            lv.DataSource = fileTreeList;
            lv.DataBind();            
        }

        void lv_LayoutCreated(object sender, EventArgs e)
        {
            // Cached for lv_DataBound, which writes the closing tags into this literal.
            litEndHtml = (System.Web.UI.WebControls.Literal)lv.FindControl("litEndHtml");
        }

        void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            Navigation n = (Navigation)e.Item.DataItem;
            Literal lit = (System.Web.UI.WebControls.Literal)e.Item.FindControl("litHtml");

            // A row with no NodeLevel is treated as level 0.
            int nL = n.NodeLevel.HasValue ? n.NodeLevel.Value : 0;

            // Example for levels 0,1,1,0: the first row gets nothing, the second gets "<ul
            // class=\"closed\">", the third gets "</li>", and the fourth gets "</li></ul></li>". A
            // level-0 row that follows pNL 0 gets no prefix.
            if (nL == 0 && pNL == 0)
            {
                lit.Text = "";
            }
            else if (nL > pNL)
            {
                lit.Text = "<ul class=\"closed\">";
            }
            else if (nL == pNL)
            {
                lit.Text = "</li>";
            }
            else if (nL < pNL)
            {
                lit.Text = "</li>";
                // Each level dropped adds one "</ul></li>". For example, going from pNL 3 to nL 1
                // gives "</li>" and then that pair twice.
                for (int i = 0; i < pNL - nL; i++)
                {
                    lit.Text += "</ul></li>";
                }
            }
            // The level is carried to the next row's binding and to lv_DataBound.
            pNL = nL;
        }

        /// <summary>
        /// Closes the lists still open after the last row. Example: pNL 2 gives
        /// "&lt;/li&gt;&lt;/ul&gt;" twice, then "&lt;/li&gt;". With pNL 0 only "&lt;/li&gt;" is appended.
        /// </summary>
        void lv_DataBound(object sender, EventArgs e)
        {
            // litEndHtml is found by lv_LayoutCreated; an empty bind creates no layout and has
            // nothing to close.
            if (litEndHtml == null)
                return;
            litEndHtml.Text = "";
            for (int i = 0; i <= pNL; i++)
            {
                if(pNL - i > 0)
                    litEndHtml.Text += "</li></ul>";
                else
                    litEndHtml.Text += "</li>";
            }
        }

        #endregion
        
        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // A single row's Guid is taken from the CommandArgument and reported as the whole
            // selection. A value that is not a Guid makes Guid.Parse throw.
            SelectedItems = new List<Guid>();

            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));

            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        void selAction_DoAction(object sender, string selectedAction)
        {
            if (selectedAction != "-")
            {
                if (selectedAction == "SEL")
                {
                    // Every key the list reports as selected through btnSel is parsed as a Guid
                    // and passed to CallListSelect as one selection.
                    List<DataKey> dks = lv.GetSelectedDataKeys("btnSel");
                    SelectedItems = new List<Guid>();

                    foreach (DataKey dk in dks)
                    {
                        SelectedItems.Add(Guid.Parse(dk.Value.ToString()));
                    }

                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
            }

            // Any action other than "SEL", including "-" and "DEL", ends by reloading the list
            // from the stored root.
            if (selectedAction != "SEL")
            {
                LoadList(false);
            }
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
        }
    }
}
