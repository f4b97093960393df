using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BetterControls;
using SYVIVO.BL;
using DalreRen;
using BL.BIZControls;
using SYVIVO.BL.Security;

namespace SYVIVO._controls.Files
{
    public partial class Edit_File : BIZEditControl, IBIZControlDefaultMethods
    {
        #region IBIZControlDefaultMethods implementation
        /// <summary>
        /// Only DefaultEditLoad is supported; the other interface members throw, so this control
        /// can only be opened to edit an existing file.
        /// </summary>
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
        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }
        public void DefaultEditLoad(Guid Id)
        {
            // Delegates to LoadFile, which throws when Id is Guid.Empty.
            LoadFile(Id);
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the control as initialised on the first request or when no load has run yet;
            // later postbacks keep the flag.
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
            }
        }

        /// <summary>
        /// base.OnInit runs first so that ContainerControl and ModalContainerControl are set before
        /// they are read here.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Administrera fil";

                //Rubrikknappar
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                // The button click handler is attached on every init, because event subscriptions
                // are not kept across postbacks.
                ContainerControl.ShowButtons(true, true, true, true);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                    // Keeps the inner form part's style in step with the scroll container when the
                    // modal changes its scroll style.
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }
                //hindrar spara 2 gånger med snabba klick
                val_Name.ValidationGroup = ContainerControl.ValGroupSave;
            }
            else
            {
                //Om vi inte ligger i en lightbox sätter vi bara SAVE som gruppnamn
                val_Name.ValidationGroup = "SAVE";
            }
        }

        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            // Copies the style string as is, so both elements always share the same inline style.
            oneFormpart.Attributes["style"] = formscroll.Attributes["style"];
        }

        void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Save and SaveClose run the same save; any closing of the modal is left to the
            // container.
            switch (actionType)
            {
                case ActionType.Save:
                case ActionType.SaveClose:
                    Save();
                    break;
                case ActionType.Delete:
                    Delete();
                    break;
            }
        }

        /// <summary>
        /// Builds the client-side open script from CurrentId, so it must run after CurrentId is
        /// set.
        /// </summary>
        private void ToggleButtons()
        {
            // Open the file in a new window
            bntFileOpen.OnClientClick = string.Format("window.open('{0}');", "/Library/" + CurrentId.ToString());
        }

        /// <summary>
        /// Loads the file name into the form and sets CurrentId; an empty id throws
        /// ArgumentException.
        /// </summary>
        public void LoadFile(Guid fileId)
        {
            InitLoaded = true;

            CurrentId = fileId;

            if (CurrentId != Guid.Empty)
            {
                //ladda/kolla fil
                var ent = BaseBL.GetEnt();

                // FirstOrDefault gives null when no file has this id, e.g. one deleted by another
                // user, and the form then shows no name.
                var fileInfo = ent.File_GetInfoNoSream(CurrentId).FirstOrDefault();
                txtName.Text = fileInfo != null ? fileInfo.Name : "";
            }
            else
                throw new ArgumentException("FileId saknas!");

            // Refreshes the open link only after CurrentId holds the loaded id.
            ToggleButtons();
        }

        /// <summary>
        /// Runs only when the page validators pass, since the save button can be clicked again
        /// before validation finishes.
        /// </summary>
        void Save()
        {
            //Validera igen 
            if (!Page.IsValid)
                return;

            var ent = BaseBL.GetEnt();

            //Hämtar den laddade filen
            var f = ent.Files.FirstOrDefault(q => q.FileId == CurrentId);
            // A file deleted meanwhile, e.g. by another user, has nothing left to rename.
            if (f == null)
                return;
            f.Name = txtName.Text;

            // Replace the filename portion of the URL with the UrlPathEncoded version of the new filename
            f.Url = f.Url.Remove(f.Url.LastIndexOf('/') + 1) + Server.UrlPathEncode(txtName.Text);

            ent.SaveChanges();

            ToggleButtons();

        }

        /// <summary>
        /// Does nothing when no file is loaded (CurrentId is Guid.Empty).
        /// </summary>
        void Delete()
        {
            if (CurrentId != Guid.Empty)
            {
                var ent = BaseBL.GetEnt();

                //Ta bort fil
                var file = ent.Files.FirstOrDefault(q2 => q2.FileId == CurrentId);
                // A row that is already gone is left as it is.
                if (file != null)
                    ent.DeleteObject(file);
                ent.SaveChanges();
            }
        }
    }
}
