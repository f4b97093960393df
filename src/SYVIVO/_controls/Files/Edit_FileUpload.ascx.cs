/*
 * Uploads one posted file into a folder as a new file record, inside a container that supplies the
 * title and buttons. The folder comes from DefaultEditNew(Id, editByType) or DefaultEditLoad,
 * which both store the id through AddFile. The other entry points throw. On init the control sizes
 * its modal and follows its scroll resizes. A Save or SaveClose click then calls Upload, which
 * reads the stored folder id and writes the record.
 */
using System;
using System.Linq;
using BL.BIZControls;
using SYVIVO.BL;
using System.IO;
using System.Web.Security;
using BL;

namespace SYVIVO._controls.Files
{
    /// <summary>
    /// Contains the extended functionality of the FileUpload control
    /// </summary>
    public partial class Edit_FileUpload : global::BL.BIZControls.BIZEditControl, IBIZControlDefaultMethods
    {
        #region Constants
        public const string ObjectTypeFolder = "FOLDER";
        #endregion // Constants

        #region IBIZControlDefaultMethods Members

        /// <summary>
        /// All three list and parameterless entry points throw, so ModalContainer's
        /// AddDefaultListLoad and parameterless AddDefaultEditNew fail with this control.
        /// </summary>
        public void DefaultListLoad()
        {
            throw new NotSupportedException();
        }

        public void DefaultListLoad(Guid Id, string loadByType)
        {
            throw new NotSupportedException();
        }

        public void DefaultEditNew()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Id is taken as the folder id; editByType is not read.
        /// </summary>
        public void DefaultEditNew(Guid Id, string editByType)
        {
            AddFile(Id);
        }

        public void DefaultEditLoad(Guid Id)
        {
            AddFile(Id);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Id of the folder in which the file is uploaded
        /// </summary>
        private System.Guid FolderId
        {
            get
            {
                return (ViewState["FolderId"] != null ? (Guid)ViewState["FolderId"] : Guid.Empty);
            }
            set
            {
                ViewState["FolderId"] = value;
            }
        }

        /// <summary>
        /// Kept in view state so the id given by the last Upload can be read on later postbacks.
        /// </summary>
        public System.Guid UploadedFileId
        {
            get
            {
                return (ViewState["UploadedFileId"] != null ? (Guid)ViewState["UploadedFileId"] : Guid.Empty);
            }
            set
            {
                ViewState["UploadedFileId"] = value;
            }
        }
        #endregion // Properties

        #region Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || InitLoaded == false)
            {
                this.InitLoaded = true;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // With no container, no title, buttons or click handler are set up, so Upload is never
            // reached.
            if (this.ContainerControl != null)
            {
                this.ContainerControl.Title = "Ladda upp fil";
                this.ContainerControl.ButtonsClick += new global::BL.BIZControls.ButtonsHandler(ContainerControl_ButtonsClick);
                this.ContainerControl.ShowButtons(true, true, true, false);
                if (this.ModalContainerControl != null)
                {
                    // ModalContainer.Width caps the value at the browser width in its hidden
                    // field, so if that field holds 600 the stored width is 600, not 700.
                    this.ModalContainerControl.Width = 700;
                    this.ModalContainerControl.Height = 470;
                    // SetModalSize raises this after resizing the container's formscroll, so
                    // oneFormpart can follow.
                    this.ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Set height of modal scroll
        /// </summary>
        /// <param name="sender">The object fired the event</param>
        /// <param name="e">The EventArgs sent by the fired event</param>
        private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            // Copies the whole style attribute, height and overflow included; a 470px modal with
            // buttons shown and no tab or sub-nav block gives 355px outside Mozilla or Firefox
            // browsers.
            this.oneFormpart.Attributes["style"] = this.formscroll.Attributes["style"];

        }

        /// <summary>
        /// Handle button actions
        /// </summary>
        /// <param name="sender">The object fired the event</param>
        /// <param name="actionType">Contains the action type fired by the button</param>
        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // For SaveClose the container raises this before it closes itself, so the upload runs
            // first.
            if (actionType == global::BL.BIZControls.ActionType.Save || actionType == global::BL.BIZControls.ActionType.SaveClose)
            {
                this.Upload();
            }
        }
        #endregion // Event Handlers

        #region Methods
        private void ToggleButtons()
        {
        }

        public void AddFile(Guid folderId)
        {
            this.FolderId = folderId;
            ToggleButtons();
        }

        /// <summary>
        /// Upload the file to the Files table
        /// </summary>
        private void Upload()
        {
            // A failed validation or an empty file input stores nothing.
            if (this.Page.IsValid && this.fupUpload.FileName.Length > 0)
            {
                // The id is set before the folder lookup, so it changes even when the folder is
                // gone and nothing is stored.
                this.UploadedFileId = Guid.NewGuid();
                    DalreRen.SYVIVOEntities ent = BaseBL.GetEnt();
                    // FirstOrDefault returns null for a folder deleted meanwhile, e.g. by another
                    // user, and the file then has no folder to be stored in.
                    var folder = ent.Folders.FirstOrDefault(q => q.FolderId == this.FolderId);
                    if (folder == null)
                        return;
                   // FileInfo.Name keeps only the last part of the client's path, which is then
                   // used as the stored name.
                   var fileInfo = new FileInfo(this.fupUpload.PostedFile.FileName);

                    SYVIVO.BL.FileTypeKeys type = SYVIVO.BL.FileTypeKeys.FILE;
                    // The type becomes IMAGE only when ImageFilter accepts the posted stream;
                    // otherwise it stays FILE.
                    if (ImageFilter.IsFileAnImage(this.fupUpload.PostedFile.InputStream))
                    {
                        type = SYVIVO.BL.FileTypeKeys.IMAGE;
                    }

                    var file = DalreRen.File.CreateFile(this.UploadedFileId, this.FolderId, 0, fileInfo.Name, type.ToString(), fileInfo.Name, 
                        BaseBL.UserId, DateTime.Now);
                    file.ContentType = this.fupUpload.PostedFile.ContentType;
                    file.FileData = this.fupUpload.FileBytes;
                    file.FileSize = this.fupUpload.PostedFile.ContentLength;
                    // A folder URL "/docs" and name "a b.pdf" give "/docs/a%20b.pdf".
                    file.Url = folder.Url + "/" + Server.UrlPathEncode(fileInfo.Name);
                    ent.AddToFiles(file);
                    ent.SaveChanges();
            }
            ToggleButtons();
        }
        #endregion // Methods
    }
}
