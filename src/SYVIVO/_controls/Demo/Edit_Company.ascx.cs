/*
 * Edits one demo company inside a container control. The container opens it through DefaultEditNew
 * or DefaultEditLoad, and both go through LoadCompany, which fills the fields and sets the
 * employee and permission buttons. The container's Save, SaveClose and Delete buttons reach Save
 * and Delete, which write through the entity context from BaseBL.GetEnt. CurrentId carries the
 * company across postbacks, and Guid.Empty there means a company not yet stored. Two modal
 * containers open the employee list and the role permission list for the current company.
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
    public partial class Edit_Company : BIZEditControl, IBIZControlDefaultMethods
    {
        #region Publika IBIZControl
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
            NewCompany();
        }
        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }
        public void DefaultEditLoad(Guid Id)
        {
            LoadCompany(Id);
        }
        #endregion

        #region ViewState
        /// <summary>
        /// Whether mcEmployee may host the employee list; OnInit sets it on every request and
        /// ToggleButtons reads it, and it reads true while nothing is stored.
        /// </summary>
        private bool CanAddEmployeeDialog
        {
            get { return (this.ViewState["CanAddEmployeeDialog"] != null ? (bool)this.ViewState["CanAddEmployeeDialog"] : true); }
            set { this.ViewState["CanAddEmployeeDialog"] = value; }
        }
        private bool CanAddPermissionDialog
        {
            get { return (this.ViewState["CanAddPermissionDialog"] != null ? (bool)this.ViewState["CanAddPermissionDialog"] : true); }
            set { this.ViewState["CanAddPermissionDialog"] = value; }
        }
        #endregion

        #region funktioner
        /// <summary>
        /// Set by LoadCompany from the user's COMPANY_EDIT_EMPLOYEES function on the loaded
        /// company; it is not stored in ViewState, so it holds only for the request that loaded the
        /// company.
        /// </summary>
        public bool FuncEditEmployees { get; set; }
        public bool FuncEdit { get; set; }
        #endregion
        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the control as initialised on the first load; LoadCompany sets the same flag
            // when the container loads a company.
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Title, buttons, modal size and validation groups are set only when the control is
            // hosted in a container, since all of them come from it.
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Administrera företag";
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;
                }

                // Placing the validators in the container's save group makes Page.IsValid in Save
                // depend on name, e-mail, web site and business type.
                valEmail.ValidationGroup = ContainerControl.ValGroupSave;
                valName.ValidationGroup = ContainerControl.ValGroupSave;
                valWebSite.ValidationGroup = ContainerControl.ValGroupSave;
                selBusinessType.ReqValidationGroup = ContainerControl.ValGroupSave;
            }

            // Worked out in OnInit before any load, so ToggleButtons already knows whether the two
            // popups can be added when LoadCompany calls it.
            CanAddEmployeeDialog = mcEmployee.CanAddPopupControl(BIZControl.DemoEmployeeList);
            CanAddPermissionDialog = mcPermission.CanAddPopupControl(BIZControl.ObjectRoleList);
            // Command handlers are attached in OnInit on every request so they are in place before
            // ASP.NET raises postback events.
            btnEmployees.Command += new CommandEventHandler(btnEmployees_Click);
            btnPermission.Command += new CommandEventHandler(btnPermission_Command);

        }

        #region eventhanterare
        void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Save and SaveClose both run Save; Delete runs Delete, and any other action type is
            // ignored here.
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
        /// When a popup cannot be added its button is disabled outright; otherwise the button is
        /// enabled only when a company is loaded, because both lists are loaded by CurrentId. A new
        /// company therefore keeps both buttons disabled until the first Save reloads it under its
        /// new id.
        /// </summary>
        private void ToggleButtons()
        {
            if (!CanAddEmployeeDialog)
            {
                BaseBL.BtnOpenEnabled(btnEmployees, false, this.ViewState);
            }
            if (!CanAddPermissionDialog)
            {
                BaseBL.BtnOpenEnabled(btnPermission, false, this.ViewState);
            }

            if (CurrentId != Guid.Empty)
            {
                if (CanAddEmployeeDialog)
                    BaseBL.BtnNeedsDataEnabled(btnEmployees, true, this.ViewState);
                if (CanAddPermissionDialog)
                    BaseBL.BtnNeedsDataEnabled(btnPermission, true, this.ViewState);
            }
            else
            {
                if (CanAddEmployeeDialog)
                    BaseBL.BtnNeedsDataEnabled(btnEmployees, false, this.ViewState);
                if (CanAddPermissionDialog)
                    BaseBL.BtnNeedsDataEnabled(btnPermission, false, this.ViewState);
            }

        }
        #endregion
        #region Functions
        public void NewCompany()
        {
            LoadCompany(Guid.Empty);
        }
        public void LoadCompany(Guid companyId)
        {
            InitLoaded = true;
            // CurrentId is set before ToggleButtons runs at the end, which decides button state
            // from it.
            CurrentId = companyId;

            if (companyId != Guid.Empty)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                // Takes the value of the first row that the security function returns for this
                // user, company and function name.
                FuncEditEmployees = ent.Security_HasFunction(BaseBL.UserId, companyId, typeof(DemoCompany).FullName, "COMPANY_EDIT_EMPLOYEES").First().Value;

                DemoCompany co = ent.DemoCompanies.FirstOrDefault(q => q.CompanyId == companyId);
                // A company that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (co == null) { LoadCompany(Guid.Empty); return; }

                txtName.Text = co.Name;
                txtDescription.Text = co.Description;
                selBusinessType.SelectedId = co.BusinessTypeId;
                txtWebSite.Text = co.WebSite;
                txtEmail.Text = co.Email;
                txtPhone.Text = co.Phone;
            }
            else
            {
                // Guid.Empty clears every field and the business type selection, which gives the
                // empty form for a new company.
                txtName.Text = "";
                txtDescription.Text = "";
                selBusinessType.SelectedId = Guid.Empty;
                txtWebSite.Text = "";
                txtEmail.Text = "";
                txtPhone.Text = "";
            }

            ToggleButtons();
        }
        private void Save()
        {
            // Nothing is written unless every validator in the page passes.
            if (this.Page.IsValid)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                DemoCompany co = null;
                // A company that was deleted meanwhile is stored anew.
                if (CurrentId == Guid.Empty || !ent.DemoCompanies.Any(q => q.CompanyId == CurrentId))
                {
                    // A new company gets its id here rather than from the database, so CurrentId
                    // already holds the stored id when LoadCompany runs after SaveChanges.
                    CurrentId = Guid.NewGuid();
                    co = DemoCompany.CreateDemoCompany(CurrentId, 0, txtName.Text, selBusinessType.SelectedId);
                    co.Description = txtDescription.Text;
                    co.WebSite = txtWebSite.Text;
                    co.Email = txtEmail.Text;
                    co.Phone = txtPhone.Text;
                    ent.AddToDemoCompanies(co);
                }
                else
                {
                    co = ent.DemoCompanies.FirstOrDefault(q => q.CompanyId == CurrentId);
                    co.Name = txtName.Text;
                    co.Description = txtDescription.Text;
                    co.BusinessTypeId = selBusinessType.SelectedId;
                    co.WebSite = txtWebSite.Text;
                    co.Email = txtEmail.Text;
                    co.Phone = txtPhone.Text;
                }
                // One SaveChanges writes either the insert or the update.
                ent.SaveChanges();

                // Reloading from the database shows the stored values and, for a new company,
                // enables the employee and permission buttons now that CurrentId is set.
                LoadCompany(CurrentId);
            }
        }
        private void Delete()
        {
            // The company is removed only if it still exists; SaveChanges runs either way, and the
            // fields and CurrentId are left unchanged here.
            SYVIVOEntities ent = BaseBL.GetEnt();
            DemoCompany co = ent.DemoCompanies.FirstOrDefault(q => q.CompanyId == CurrentId);
            if (co != null) ent.DeleteObject(co);
            ent.SaveChanges();
        }
        #endregion

        protected void btnEmployees_Click(object sender, EventArgs e)
        {
            // The employee list is added to the modal, and only if the container actually created
            // it is it loaded for the current company and opened.
            mcEmployee.AddControl(BIZControl.DemoEmployeeList);
            if (mcEmployee.ContainedControlExists)
            {
                ((List_Employees)mcEmployee.ContainedControl).LoadByCompany(CurrentId);
                mcEmployee.ModalOpen();

            }

        }
        private void btnPermission_Command(object sender, CommandEventArgs e)
        {
            // The permission list is loaded with the company id and the DemoCompany type's full
            // name as its load type.
            mcPermission.AddDefaultListLoad(BIZControl.ObjectRoleList, CurrentId, typeof(DemoCompany).FullName);
        }
    }
}
