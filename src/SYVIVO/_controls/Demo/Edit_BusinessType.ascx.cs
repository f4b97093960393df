/*
 * A user control that edits the name of one business type record inside a container that supplies
 * the title, buttons and save validation group. OnInit wires the container's button clicks to Save
 * or Delete. The container opens it through DefaultEditNew or DefaultEditLoad, which set CurrentId
 * and fill txtName. Save then inserts a record with a fresh id or updates the one CurrentId names,
 * and reloads it. CurrentId is the state these calls share, so the load methods must run before
 * Save or Delete target a record.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;

namespace SYVIVO._controls.Demo
{
    public partial class Edit_BusinessType : BIZEditControl, IBIZControlDefaultMethods
    {
        #region Loads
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

            // ContainerControl can be null; then no title, buttons, click handler or save
            // validation group are set.
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Företagstyp";
                ContainerControl.ShowButtons(true, true, true, true);
                ContainerControl.ButtonsClick += ContainerControl_ButtonsClick;

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 500;
                    ModalContainerControl.Height = 455;
                }

                // Ties the name's required check to the container's save group, so it runs with
                // that group rather than the default one.
                valName.ValidationGroup = ContainerControl.ValGroupSave;
            }
        }
        #endregion

        #region Interface implementations
        #region Not supported
        /// <summary>
        /// Listing is not supported by this edit control; calling any of these overloads throws.
        /// </summary>
        public void DefaultListLoad()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Loadtype not used in this control.
        /// </summary>
        // ReSharper disable UnusedParameter.Global
        public void DefaultListLoad(Guid Id, string loadByType)
        // ReSharper restore UnusedParameter.Global
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// EditByType not used in this control.
        /// </summary>
        // ReSharper disable UnusedParameter.Global
        public void DefaultEditNew(Guid Id, string editByType)
        // ReSharper restore UnusedParameter.Global
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Used
        public void DefaultEditNew()
        {
            NewBusinessType();
        }

        public void DefaultEditLoad(Guid Id)
        {
            LoadBusinessType(Id);
        }

        #endregion

        #endregion

        #region EventHandlers

        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Save and SaveClose both only save here; any other follow-up is left to the
            // container.
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }
        #endregion

        #region Methods

        private void ToggleButtons()
        {
        }

        public void NewBusinessType()
        {
            // Guid.Empty stands for a new record: the name is cleared and Save assigns a real id
            // later.
            LoadBusinessType(Guid.Empty);
        }

        public void LoadBusinessType(Guid businessTypeId)
        {
            InitLoaded = true;

            // CurrentId is stored before the lookup; if the record is missing, the call with
            // Guid.Empty below resets it to empty. That call takes the else branch, so it recurses
            // only once.
            CurrentId = businessTypeId;

            if (businessTypeId != Guid.Empty)
            {
                SYVIVOEntities entities = BaseBL.GetEnt();

                DemoBusinessType businessType = entities.DemoBusinessTypes.FirstOrDefault(q => q.BusinessTypeId == businessTypeId);

                // A business type that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (businessType == null) { LoadBusinessType(Guid.Empty); return; }
                txtName.Text = businessType.Name;
            }
            else
            {
                txtName.Text = "";
            }

            ToggleButtons();
        }

        private void Save()
        {
            SYVIVOEntities entities = BaseBL.GetEnt();

            DemoBusinessType businessType = null;

            // The id is made here, so after the first save later saves update the same record; one
            // that was deleted meanwhile is stored anew.
            if (CurrentId == Guid.Empty || !entities.DemoBusinessTypes.Any(q => q.BusinessTypeId == CurrentId))
            {
                // The new id is kept in CurrentId, so the reload below and later saves use this
                // record.
                CurrentId = Guid.NewGuid();

                businessType = DemoBusinessType.CreateDemoBusinessType(CurrentId, txtName.Text);
                entities.AddToDemoBusinessTypes(businessType);
            }
            else
            {
                // The Any check above found this id, so the lookup is expected to match.
                businessType = entities.DemoBusinessTypes.FirstOrDefault(q => q.BusinessTypeId == CurrentId);
                businessType.Name = txtName.Text;
            }

            entities.SaveChanges();

            // Re-reads the stored record by id and refills the text box with the saved value.
            LoadBusinessType(CurrentId);
        }

        /// <summary>
        /// Deletes the record CurrentId names, and a missing record is skipped. CurrentId and the
        /// text box are left unchanged.
        /// </summary>
        private void Delete()
        {
            SYVIVOEntities entities = BaseBL.GetEnt();

            DemoBusinessType businessType = entities.DemoBusinessTypes.FirstOrDefault(q => q.BusinessTypeId == CurrentId);

            if (businessType != null) entities.DeleteObject(businessType);

            entities.SaveChanges();
        }
        #endregion
    }
}
