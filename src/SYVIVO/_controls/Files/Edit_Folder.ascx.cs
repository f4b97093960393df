/*
 * Pop-up form that creates or edits a folder row (name, parent, validity dates) and offers a
 * button that opens the folder's permissions. A host calls DefaultEditNew with a parent id or
 * DefaultEditLoad with a folder id. Both paths end in LoadFolder, which records CurrentId and
 * fills the fields. The container's buttons come back through ContainerControl_ButtonsClick, which
 * calls Save or Delete; Save inserts when CurrentId is empty and updates otherwise. ToggleButtons
 * runs after each load and save, so the permissions button is enabled only once the folder exists.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL;
using DalreRen;
using BL.BIZControls;
using BL.BetterControls;
using System.Web.UI.HtmlControls;

namespace SYVIVO._controls.Files
{
    public partial class Edit_Folder : BIZEditControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// Passed with EventTypeOpenPermissions to a host that handles button clicks itself,
        /// telling it which kind of object and which action the click concerns.
        /// </summary>
        public const string ObjectTypeFolder = "FOLDER";
        public const string EventTypeOpenPermissions = "OPENPERMISSIONS";

        public void DefaultListLoad()
        {

            throw new NotImplementedException();
        }
        public void DefaultListLoad(Guid Id, string loadByType)
        {

            throw new NotImplementedException();
        }
        public void DefaultEditNew()
        {

            throw new NotImplementedException();
        }
        /// <summary>
        /// Id here is the parent of the new folder; editByType is not read.
        /// </summary>
        public void DefaultEditNew(Guid Id, string editByType)
        {

            NewFolder(Id);
        }
        public void DefaultEditLoad(Guid Id)
        {


            LoadFolder(Id);
        }

        /// <summary>
        /// Kept in ViewState so the value computed in OnInit survives postbacks. The getter returns
        /// true while nothing has been stored.
        /// </summary>
        public bool CanAddPermissionDialog
        {
            get { return ViewState["CanAddPermissionDialog"] != null ? (bool)ViewState["CanAddPermissionDialog"] : true; }
            set { ViewState["CanAddPermissionDialog"] = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
            	InitLoaded = true;
            }
        }
        
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (this.ContainerControl != null)
            {
                ContainerControl.Title = "Administrera mapp";
                // Handlers are attached in OnInit on every request, so they are in place before
                // ASP.NET raises postback events for the container's buttons.
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                if (this.ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // The name validator joins the container's save group, so clicking OK or Do checks
                // it. Without a container, the form uses a group called SAVE.
                val_Name.ValidationGroup = ContainerControl.ValGroupSave;

                CanAddPermissionDialog = mcPermissions.CanAddPopupControl(BIZControl.ObjectRoleList);
            }
            else
            {
                val_Name.ValidationGroup = "SAVE";
            }

            btnPerm.Command += new CommandEventHandler(btnPerm_Command);

        }

        /// <summary>
        /// Copies the inline style the container has just set on formscroll onto oneFormpart, so
        /// both scroll the same way.
        /// </summary>
        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            oneFormpart.Attributes["style"] = formscroll.Attributes["style"];
        }

        void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Save and SaveClose both save here; Cancel matches neither branch and does nothing in
            // this control.
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }


        private void btnPerm_Command(object sender, CommandEventArgs e)
        {
            // When the host handles clicks, it receives the folder id and both constants and
            // decides what to open. Otherwise the form opens its own pop-up listing object roles
            // for this folder, with Folder's full type name as the object type.
            if (HandleButtonClick)
            {
                this.CallHandledButtonClick(this, CurrentId, ObjectTypeFolder, EventTypeOpenPermissions);
            }
            else
            {
                mcPermissions.AddDefaultListLoad(BIZControl.ObjectRoleList, CurrentId, typeof(Folder).FullName);
            }
        }


        private void ToggleButtons()
        {
            // The button is first enabled or disabled by permission. If the permission dialog is
            // allowed, it is then enabled only when CurrentId names a saved folder, since the
            // permissions list is loaded by that id.
            BaseBL.BtnOpenEnabled(btnPerm, CanAddPermissionDialog, this.ViewState);

            if (CurrentId != Guid.Empty)
            {
                if (CanAddPermissionDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnPerm, true, this.ViewState);
                }
            }
            else
            {
                if (CanAddPermissionDialog)
                {
                    BaseBL.BtnNeedsDataEnabled(btnPerm, false, this.ViewState);
                }
            }
        }

        public void NewFolder(Guid parentId)
        {

            // The parent picker is set before LoadFolder, because the empty-id branch there clears
            // only the text boxes and leaves this selection as it is.
            selParent.SelectedId = parentId;
            selParent.Reload();
            
            LoadFolder(Guid.Empty);
        }

        public void LoadFolder(Guid folderId)
        {
            InitLoaded = true;
            // CurrentId drives what follows: Guid.Empty makes Save insert a new row, and any other
            // value makes it update that row.
            CurrentId = folderId;

            if (CurrentId != Guid.Empty)
            {
                var ent = BaseBL.GetEnt();
                Folder tb = ent.Folders.FirstOrDefault(q => q.FolderId == CurrentId);
                // A folder that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (tb == null) { LoadFolder(Guid.Empty); return; }

                // A folder without a ParentId shows Guid.Empty in the picker.
                selParent.SelectedId = tb.ParentId.HasValue ? tb.ParentId.Value : Guid.Empty;
                selParent.Reload();

                txtName.Text = tb.FolderName;
                // Dates are written with ToString in the current culture, and Save reads them back
                // with DateTime.Parse in the same culture; an empty box means no date.
                txtValidFrom.Text = tb.ValidFrom.HasValue ? tb.ValidFrom.Value.ToString() : "";
                txtValidTo.Text = tb.ValidTo.HasValue ? tb.ValidTo.Value.ToString() : "";
            }
            else
            {
                txtName.Text = ""; 
                txtValidFrom.Text = ""; 
                txtValidTo.Text = "";
            }

            ToggleButtons();
        }

        void Save()
        {
            // Nothing is written unless the page's validators, including the required name, have
            // passed.
            if (Page.IsValid)
            {

                var ent = BaseBL.GetEnt();

                Folder tb = null;

                // A folder that was deleted meanwhile is stored anew.
                if (CurrentId == Guid.Empty || !ent.Folders.Any(q => q.FolderId == CurrentId))
                {
                    // The new id goes into CurrentId before the insert, so a second Save on the
                    // same form updates this row instead of adding another.
                    CurrentId = Guid.NewGuid();
                    tb = Folder.CreateFolder(CurrentId, 0, txtName.Text, false);

                    tb.ValidFrom = txtValidFrom.Text == "" ? new DateTime?() : DateTime.Parse(txtValidFrom.Text);
                    tb.ValidTo = txtValidTo.Text == "" ? new DateTime?() : DateTime.Parse(txtValidTo.Text);
                    tb.CreatedBy = BaseBL.UserId;

                    Folder parent = ent.Folders.FirstOrDefault(q => q.FolderId == selParent.SelectedId);

                    tb.ParentId = parent != null ? parent.FolderId : (Guid?)null;
                    // The Url is the parent's Url plus the path-encoded name: a parent Url of
                    // "/Docs" and the name "Q1 Plans" give "/Docs/Q1%20Plans". With the empty id in
                    // the picker the folder is a top folder, without a parent, such as "/Arkiv".
                    tb.Url = (parent != null ? parent.Url : "") + "/" + Server.UrlPathEncode(txtName.Text);

                    ent.Folders.AddObject(tb);
                    ent.SaveChanges();
                }
                else
                {
                    tb = ent.Folders.FirstOrDefault(q => q.FolderId == CurrentId); 

                    // The old Url must be read before the name or parent overwrite tb.Url, because
                    // it is still needed after the save.
                    string oldUrl = tb.Url;
                    tb.FolderName = txtName.Text;
                    tb.ValidFrom = txtValidFrom.Text == "" ? new DateTime?() : DateTime.Parse(txtValidFrom.Text);
                    tb.ValidTo = txtValidTo.Text == "" ? new DateTime?() : DateTime.Parse(txtValidTo.Text);

                    Folder parent = ent.Folders.FirstOrDefault(q => q.FolderId == selParent.SelectedId);

                    tb.ParentId = parent != null ? parent.FolderId : (Guid?)null;
                    tb.Url = (parent != null ? parent.Url : "") + "/" + Server.UrlPathEncode(txtName.Text);
                    string newUrl = tb.Url;


                    ent.SaveChanges();

                    // Called only after SaveChanges, with the Url from before and after the edit.
                    // Renaming "A" under "/Docs" to "B" passes "/Docs/A" and "/Docs/B".
                    ent.Folder_ReplacePath(oldUrl, newUrl);
                }


                // Now that CurrentId is set, this enables the permissions button for a folder that
                // was just inserted.
                ToggleButtons();
            }
        }

        void Delete()
        {
            // An unsaved form has nothing to delete, so an empty CurrentId skips the database.
            if (CurrentId != Guid.Empty)
            {
                var ent = BaseBL.GetEnt();
                Folder tb = ent.Folders.FirstOrDefault(q => q.FolderId == CurrentId);

                // Null when the folder is already deleted, e.g. by another user.
                if (tb != null) ent.DeleteObject(tb);
                ent.SaveChanges();
            }
        }


    }
}
