/*
 * Runs a file archive with a folder tree menu beside a list of the selected folder's files. The
 * selected folder id and an optional root id live in view state, so they survive postbacks.
 * LoadArchive rebuilds the tree and fixes the selection, then LoadList binds the files. Buttons
 * and an action drop-down open modal editors for folders, uploads, permissions and files, and each
 * modal's closing reloads the list or the whole archive. In picker mode, checked files are
 * reported through CallListSelect instead of being acted on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SYVIVO.BL;
using DalreRen;
using BL.BIZControls;

namespace SYVIVO._controls.Files
{
    public partial class List_FileArchive : BIZListControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// Ids of files that were checked before the current rebind; LoadList fills it from the old
        /// rows and List_ListDataBound re-checks matching new rows. It starts empty on each
        /// request.
        /// </summary>
        List<Guid> prevChecked = new List<Guid>();

        #region IBIZControlDefaultMethods Member

        public void DefaultListLoad()
        {
            LoadArchive(null);
        }
        /// <summary>
        /// Only the parameterless load is supported; every other interface entry point throws
        /// NotSupportedException.
        /// </summary>
        public void DefaultListLoad(System.Guid Id, string loadByType)
        {
            throw new NotSupportedException();
        }
        public void DefaultEditNew()
        {
            throw new NotSupportedException();
        }
        public void DefaultEditNew(System.Guid Id, string editByType)
        {
            throw new NotSupportedException();
        }
        public void DefaultEditLoad(System.Guid Id)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Optional root folder kept in view state; null is passed straight to
        /// Folder_GetFullNavTree.
        /// </summary>
        Guid? RootId
        {
            get { return (Guid?)ViewState["RootId"]; }
            set { ViewState["RootId"] = value; }
        }
        /// <summary>
        /// Selected folder kept in view state across postbacks; reads Guid.Empty until something
        /// sets it.
        /// </summary>
        public Guid SelectedId
        {
            get { return ViewState["SelectedId"] != null ? (Guid)ViewState["SelectedId"] : Guid.Empty; }
            set { ViewState["SelectedId"] = value; }
        }

        /// <summary>
        /// Settings are applied on the first request, or on a postback where InitLoaded is still
        /// false.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
                ApplySettings();
            }

            // The move picker's ListSelect handler is attached on every load because event
            // delegates are not kept across postbacks; this is only possible once the modal holds
            // a contained control.
            if (mcMoveFolder.ContainedControl != null)
            {
                ((BIZListControl)mcMoveFolder.ContainedControl).ListSelect += new SelectedChanged(mcMoveFolder_ListSelect);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            //Sätt värden i base
			ActionDropDown = selAction.ActionList;
            // ActionDropDown, ListControl and SetSubNavSize are assigned before base.OnInit runs,
            // so they are already set when it executes.
            ListControl = lv;
            SetSubNavSize = true;

            base.OnInit(e);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Filarkivet";
                ContainerControl.ShowButtons(false, false, false, false);

                // Inside a modal the container gets a fixed 1000 by 700 size; otherwise the scroll
                // area gets a 500px minimum height, which LoadList later copies to ListScroll.
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 1000;
                    ModalContainerControl.Height = 700;
                }
                else
                {
                    formscroll.Style.Add("min-height", "500px");
                }
            }

            //Evenhandlers
            //Meny
            nmFolders.MenuClick += new global::BL.BetterControls._NavMenu.MenuClickHandler(nmFolders_MenuClick);
            nmFolders.MenuRootClick += new EventHandler(nmFolders_MenuRootClick);
            // Button handlers are attached on every request so postback events find them; pairs
            // such as btnFolderNew and btnNewFolder share one handler and do the same thing.
            btnFolderDelete.Click += new EventHandler(btnFolderDelete_Click);
            btnFolderEdit.Click += new EventHandler(btnFolderEdit_Click);
            btnFolderNew.Click += new EventHandler(btnFolderNew_Click);
            btnNewFolder.Click += new EventHandler(btnFolderNew_Click);
            btnFolderMove.Click += new EventHandler(btnFolderMove_Click);
            btnFolderPermission.Click += new EventHandler(btnFolderPermission_Click);
            btnPermission.Click += new EventHandler(btnFolderPermission_Click);

            btnFileAdd.Click += new EventHandler(btnFileAdd_Click);
            btnAddFile.Click += new EventHandler(btnFileAdd_Click);

            btnFilePick.Click += new EventHandler(btnFilePick_Click);
            btnFileDelete.Click += new EventHandler(btnFileDelete_Click);

            selAction.DoAction += new DoActionHandler(selAction_DoAction);
            mcUpload.ModalClosing += new ModalControlClosing(mcUpload_ModalClosing);
            mcPermission.ModalClosing += new ModalControlClosing(mcPermission_ModalClosing);
            mcFolder.ModalClosing += new ModalControlClosing(mcFolder_ModalClosing);
            mcFile.ModalClosing += new ModalControlClosing(mcFile_ModalClosing);
            ListDataBound += new EventHandler<ListViewItemEventArgs>(List_ListDataBound);
        }

        public void ApplySettings()
        {
            InitLoaded = true;
            FillActionList();
        }

        /// <summary>
        /// Clears the items first so repeated calls don't duplicate them. Picker mode adds a
        /// preselected "SEL" entry and shows the pick button; "DEL" is always added last, and "-"
        /// values mark non-actions.
        /// </summary>
        private void FillActionList()
        {
            //Lägg i actionDropdown
            selAction.Items.Clear();
            selAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));

            if (PickerControl)
            {
                selAction.Items.Add(new ListItem("Välj", "SEL"));
                selAction.Items.Add(new ListItem("-------", "-"));
                selAction.SelectedValue = "SEL";
                liFilePick.Visible = true;
            }
            else
            {
                liFilePick.Visible = false;
            }
            selAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        #region Files
        void btnFileAdd_Click(object sender, EventArgs e)
        {
            // Opens the upload editor for the selected folder; closing it rebinds only the file
            // list.
            mcUpload.AddDefaultEditLoad(BIZControl.FileUpload, SelectedId);
        }

        void mcUpload_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }
        #endregion

        #region Permission
        void btnFolderPermission_Click(object sender, EventArgs e)
        {
            mcPermission.AddDefaultListLoad(BIZControl.ObjectRoleList, SelectedId, "DalreRen.Folder");
        }
        void mcPermission_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }
        #endregion

        #region Move
        void btnFolderMove_Click(object sender, EventArgs e)
        {
            // The loaded handler is attached before the list is loaded so it can switch the picker
            // to single select as soon as the contained control exists.
            mcMoveFolder.BIZControlLoaded += new ControlLoaded(mcMoveFolder_BIZControlLoaded);
            mcMoveFolder.AddDefaultListLoad(BIZControl.FolderList, SelectedId, "SELECTED", true);
        }

        void mcMoveFolder_BIZControlLoaded(object sender, EventArgs e)
        {
            if (mcMoveFolder.ContainedControlExists)
            {
                ((SYVIVO._controls.Files.List_Folders)mcMoveFolder.ContainedControl).MultipleSelect = false;
                ((SYVIVO._controls.Files.List_Folders)mcMoveFolder.ContainedControl).ApplySettings();
            }
        }

        /// <summary>
        /// Moves the selected folder under the first picked folder, skipping the move when the
        /// target appears in the nav tree fetched for the moved folder. The Url is rebuilt from the
        /// parent, e.g. parent "/docs" and name "My Files" give "/docs/My%20Files"; changes are
        /// saved before Folder_ReplacePath receives the old and new paths. The archive reloads
        /// either way.
        /// </summary>
        void mcMoveFolder_ListSelect(object sender, EventArgs e, bool multipleSelect, List<Guid> selectedItems)
        {
            SYVIVOEntities ent = BaseBL.GetEnt();
            Guid newParentId = selectedItems[0];
            Folder selFolder = ent.Folders.FirstOrDefault(q => q.FolderId == this.SelectedId);
            Folder newParent = ent.Folders.FirstOrDefault(q => q.FolderId == newParentId);

            //Kolla så inte valt target ligger före flytt-noden.
            var nav = ent.Folder_GetFullNavTree(selFolder.FolderId, false).ToList();
            if (!nav.Exists(q => q.NodeId == newParent.FolderId))
            {
                var oldPath = selFolder.Url;
                selFolder.ParentId = newParent.FolderId;
                //Ändra nya path
                selFolder.Url = newParent.Url + "/" + Server.UrlPathEncode(selFolder.FolderName);
                var newPath = selFolder.Url;
                ent.SaveChanges();
                ent.Folder_ReplacePath(oldPath, newPath);
            }

            //Ladda om
            this.LoadArchive(RootId);
        }
        #endregion

        #region Folder
        void btnFolderNew_Click(object sender, EventArgs e)
        {
            mcFolder.AddDefaultEditNew(BIZControl.Folder, this.SelectedId, "FOLDER");
        }
        void btnFolderEdit_Click(object sender, EventArgs e)
        {
            mcFolder.AddDefaultEditLoad(BIZControl.Folder, SelectedId);
        }
        /// <summary>
        /// Folder edits can change the tree, so the whole archive is reloaded rather than just the
        /// list.
        /// </summary>
        void mcFolder_ModalClosing(object sender, EventArgs e)
        {
            LoadArchive(RootId);
        }
        /// <summary>
        /// Nothing is deleted when no folder is selected. After a delete, LoadArchive finds the old
        /// id gone from the tree and selects the first node.
        /// </summary>
        void btnFolderDelete_Click(object sender, EventArgs e)
        {
            if (SelectedId != Guid.Empty)
            {
                var ent = BaseBL.GetEnt();
                ent.DeleteObject(ent.Folders.FirstOrDefault(q => q.FolderId == SelectedId));
                ent.SaveChanges();
            }
            LoadArchive(RootId);
        }
        #endregion

        #region selector
        void nmFolders_MenuClick(Guid selectedItem)
        {
            SelectedId = selectedItem;
            LoadList(false);
        }

        /// <summary>
        /// A root click selects RootId when set, else the first node of the full tree, else
        /// Guid.Empty.
        /// </summary>
        void nmFolders_MenuRootClick(object sender, EventArgs e)
        {
            //Sätt Förvalt val till första, annars Guid.Empty
            if (this.RootId != null) //Förvalt val i parametert?
            {
                SelectedId = (Guid)RootId;
            }
            else
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                var selNav = ent.Folder_GetFullNavTree(null, false).FirstOrDefault();
                if (selNav != null)
                    SelectedId = selNav.NodeId;
                else
                    SelectedId = Guid.Empty;
            }

            LoadList(false);
        }
        #endregion

        /// <summary>
        /// Runs tree fetch, selection check, menu load and file binding in that order, so the list
        /// uses the selection given to the menu. On a first load SelectedId is Guid.Empty, which
        /// matches no node, so the first node is chosen.
        /// </summary>
        public void LoadArchive(Guid? rootId)
        {
            SYVIVOEntities ent = BaseBL.GetEnt();
            var nav = ent.Folder_GetFullNavTree(rootId, false).ToList();
            // The selection is kept while its folder is still in the tree; otherwise the first node
            // of the tree becomes the selection.
            if (nav != null && nav.Count > 0)
                SelectedId = nav.Exists(q => q.NodeId == SelectedId) ? SelectedId : nav.First().NodeId;
            else
                SelectedId = Guid.Empty;

            nmFolders.LoadMenu(nav, SelectedId);
            LoadList(false);
        }

        /// <summary>
        /// Binds the files whose FolderId equals SelectedId, applying settings first if they were
        /// not applied yet, so the action list is filled.
        /// </summary>
        void LoadList(bool sorting)
        {
            if (!this.InitLoaded)
            {
                this.ApplySettings();
            }

            SYVIVOEntities ent = BaseBL.GetEnt();
            //Hämta markerade
            prevChecked = lv.GetSelectedDataKeys("chkSel").Select(q => Guid.Parse(q.Value.ToString())).ToList();

            lv.DataSource = ent.Files
                .Where(f => f.FolderId == SelectedId)
                .Select(f => new ListFile()
                {
                    FileId = f.FileId,
                    Name = f.Name,
                    FileName = f.FileName,
                    FileType = f.FileTypeId
                });
            lv.DataBind();
            // Outside a modal, the list scroll area takes formscroll's style, such as its
            // min-height.
            if (this.ContainerControl != null)
            {
                if (this.ModalContainerControl == null) //Sätt endast om i vanlig container (expanderat)
                {
                    if (this.ListScroll != null)
                    {
                        this.ListScroll.Style.Value = formscroll.Style.Value;
                    }
                }
            }
        }

        class ListFile
        {
            public Guid FileId { get; set; }
            public string Name { get; set; }
            public string FileName { get; set; }
            public string FileType { get; set; }
        }

        /// <summary>
        /// Runs once per row. The label's for attribute points at the checkbox's client id so
        /// clicking the label toggles it. Image files get an 80 by 80 thumbnail from thumb.aspx
        /// keyed by file id; others show their HTML-encoded file name.
        /// </summary>
        void List_ListDataBound(object sender, ListViewItemEventArgs e)
        {
            ListFile f = (ListFile)e.Item.DataItem;

            PlaceHolder ph = (PlaceHolder)e.Item.FindControl("phFile");
            HtmlGenericControl l = (HtmlGenericControl)e.Item.FindControl("lblSel");
            CheckBox c = (CheckBox)e.Item.FindControl("chkSel");
            if (prevChecked.Contains(f.FileId))
                c.Checked = true;

            l.Attributes["for"] = c.ClientID;

            if (f.FileType == FileTypeKeys.IMAGE.ToString())
            {
                Image i = new Image();
                i.ImageUrl = "/thumb.aspx?w=80&h=80&id=" + f.FileId.ToString();
                i.ToolTip = f.FileName;
                ph.Controls.Add(i);
            }
            else
            {
                Literal lit = new Literal();
                lit.Text = HttpUtility.HtmlEncode(f.FileName);
                ph.Controls.Add(lit);
            }
        }


        protected void btnOpenFile_Command(object sender, CommandEventArgs e)
        {
            mcFile.AddDefaultEditLoad(BIZControl.File, Guid.Parse(e.CommandArgument.ToString()));
        }

        void mcFile_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        /// <summary>
        /// Picks a single file: its id alone becomes SelectedItems and is reported through
        /// CallListSelect.
        /// </summary>
        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            this.SelectedItems = new List<Guid>();
            this.SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        /// <summary>
        /// "-" does nothing but reload; "SEL" reports every checked id and skips the reload; "DEL"
        /// deletes each checked file and saves once; any other value only calls SaveChanges and
        /// reloads.
        /// </summary>
        void selAction_DoAction(object sender, string selectedAction)
        {
            if (selectedAction != "-")
            {
                if (selectedAction == "SEL")
                {
                    List<DataKey> selected = lv.GetSelectedDataKeys("chkSel");
                    SelectedItems = new List<Guid>();
                    foreach (DataKey s in selected)
                    {
                        Guid selId = Guid.Parse(s.Value.ToString());
                        this.SelectedItems.Add(selId);
                    }

                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    List<DataKey> selected = lv.GetSelectedDataKeys("chkSel");
                    SYVIVOEntities ent = BaseBL.GetEnt();
                    if (selectedAction == "DEL")
                    {
                        // Deletions are queued per file and committed together by the single
                        // SaveChanges below.
                        foreach (DataKey s in selected)
                        {
                            Guid selId = Guid.Parse(s.Value.ToString());

                            File f = ent.Files.FirstOrDefault(q => q.FileId == selId);
                            ent.DeleteObject(f);
                        }
                    }
                    ent.SaveChanges();
                }
            }
            if (selectedAction != "SEL")
            {
                LoadList(false);
            }
        }

        /// <summary>
        /// Both buttons reuse the drop-down handler with a null sender, so they act on the checked
        /// rows exactly like choosing "DEL" or "SEL".
        /// </summary>
        void btnFileDelete_Click(object sender, EventArgs e)
        {
            selAction_DoAction(null, "DEL");
        }

        void btnFilePick_Click(object sender, EventArgs e)
        {
            selAction_DoAction(null, "SEL");
        }


    }
}
