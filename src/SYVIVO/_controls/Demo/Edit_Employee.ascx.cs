/*
 * Pop-up form for one demo employee: name, company, email, phone, and start and end dates.
 * DefaultEditNew and DefaultEditLoad lead into LoadEmployee, which sets CurrentId and fills or
 * clears the fields. A new employee can be tied to a company held in CompanyId. Save and Delete
 * run from the container's buttons. Save inserts when CurrentId is empty, updates otherwise, and
 * then reloads the form from the database.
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

namespace SYVIVO._controls.Demo
{
    public partial class Edit_Employee : BIZEditControl, IBIZControlDefaultMethods
    {
        public const string EditByTypeCompany = "COMPANY";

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
            NewEmployee();
        }
        public void DefaultEditNew(Guid Id, string editByType)
        {
            // The type is compared after ToUpper, so "company" and "Company" both match. Id is
            // then the company's id, and any other type throws.
            if (editByType.ToUpper() == EditByTypeCompany)
            {
                NewCompanyEmployee(Id);
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        public void DefaultEditLoad(Guid Id)
        {


            LoadEmployee(Id);
        }

        /// <summary>
        /// The company a new employee is bound to. It is kept in ViewState across postbacks and
        /// reads as Guid.Empty when never set.
        /// </summary>
        private Guid CompanyId
        {
            get { return ViewState["CompanyId"] != null ? (Guid)ViewState["CompanyId"] : Guid.Empty; }
            set { ViewState["CompanyId"] = value; }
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
                ContainerControl.Title = "Administrera anställd";
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                if (this.ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 500;
                    ModalContainerControl.Height = 470;
                }

                // All required checks, including the company picker's own validator, join the
                // container's save group so that OK and Do run them.
                valEmail.ValidationGroup = ContainerControl.ValGroupSave;
                valFirstName.ValidationGroup = ContainerControl.ValGroupSave;
                valLastName.ValidationGroup = ContainerControl.ValGroupSave;
                valStartDate.ValidationGroup = ContainerControl.ValGroupSave;
                valEndDate.ValidationGroup = ContainerControl.ValGroupSave;
                Sel_Companies1.ReqValidationGroup = ContainerControl.ValGroupSave;

            }

        }

      

        void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            // Cancel matches neither branch, so only saving and deleting reach the database.
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }

      


        private void ToggleButtons()
        {
        }

        public void NewEmployee()
        {
            CompanyId = Guid.Empty;
            LoadEmployee(Guid.Empty);
        }

        /// <summary>
        /// CompanyId is set before the load, because the empty-id branch of LoadEmployee reads it
        /// to preselect and lock the company.
        /// </summary>
        public void NewCompanyEmployee(Guid companyId)
        {
            CompanyId = companyId;
            LoadEmployee(Guid.Empty);
        }

        public void LoadEmployee(Guid employeeId)
        {
            InitLoaded = true;
            CurrentId = employeeId;

            if (employeeId != Guid.Empty)
            {
                var ent = BaseBL.GetEnt();
                DemoEmployee tb = ent.DemoEmployees.FirstOrDefault(q => q.EmployeeId == employeeId);
                // An employee who was deleted meanwhile, e.g. by another user, opens as a new one.
                if (tb == null) { LoadEmployee(Guid.Empty); return; }

                txtFirstName.Text = tb.FirstName;
                txtLastName.Text = tb.LastName;
                // For an existing employee, the picker shows the stored CompanyId.
                Sel_Companies1.SelectedId = tb.CompanyId;
                txtEmail.Text = tb.Email;
                txtPhone.Text = tb.Phone;
                // ToString on a nullable DateTime writes the date in the current culture, and Save
                // parses it back with DateTime.Parse.
                txtStartDate.Text = tb.StartDate.HasValue ? tb.StartDate.ToString() : "";
                txtEndDate.Text = tb.EndDate.HasValue ? tb.EndDate.ToString() : "";

            }
            else
            {
                txtFirstName.Text = "";
                txtLastName.Text = "";
                Sel_Companies1.SelectedId = this.CompanyId;
                txtEmail.Text = "";
                txtPhone.Text = "";
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                // A preset company makes the picker valid and disabled, so the employee stays with
                // that company. With no preset company, the picker is enabled and starts invalid
                // until a company is chosen. NewCompanyEmployee(c) gives a picker showing c,
                // valid and locked; NewEmployee gives an empty, open, invalid picker.
                Sel_Companies1.IsValid = CompanyId != Guid.Empty;
                Sel_Companies1.Enabled = CompanyId == Guid.Empty;
            }

            ToggleButtons();
        }


        void Save()
        {
            if (!Page.IsValid) return;
            var ent = BaseBL.GetEnt();

            DemoEmployee tb = null;

            // An employee who was deleted meanwhile is stored anew.
            if (CurrentId == Guid.Empty || !ent.DemoEmployees.Any(q => q.EmployeeId == CurrentId))
            {
                // CurrentId is set before the insert, so the reload below and any later Save treat
                // this employee as existing.
                CurrentId = Guid.NewGuid();
                tb = DemoEmployee.CreateDemoEmployee(CurrentId, 0, txtFirstName.Text, txtLastName.Text, Sel_Companies1.SelectedId);

                tb.FirstName = txtFirstName.Text;
                tb.LastName = txtLastName.Text;
                tb.CompanyId = Sel_Companies1.SelectedId;
                tb.Email = txtEmail.Text;
                tb.Phone = txtPhone.Text;
                tb.StartDate = txtStartDate.Text == "" ? new DateTime?() : DateTime.Parse(txtStartDate.Text);
                tb.EndDate = txtEndDate.Text == "" ? new DateTime?() : DateTime.Parse(txtEndDate.Text);

                ent.AddToDemoEmployees(tb);
            
            }
            else
            {
                tb = ent.DemoEmployees.FirstOrDefault(q => q.EmployeeId == CurrentId);

                tb.FirstName = txtFirstName.Text;
                tb.LastName = txtLastName.Text;
                tb.CompanyId = Sel_Companies1.SelectedId;
                tb.Email = txtEmail.Text;
                tb.Phone = txtPhone.Text;
                tb.StartDate = txtStartDate.Text == "" ? new DateTime?() : DateTime.Parse(txtStartDate.Text);
                tb.EndDate = txtEndDate.Text == "" ? new DateTime?() : DateTime.Parse(txtEndDate.Text);
            }

            // One SaveChanges covers both branches: the insert queued by AddToDemoEmployees, or
            // the changed fields of the loaded row.
            ent.SaveChanges();
            // Reloading shows the values as stored, for example dates in their reformatted text,
            // and keeps CurrentId on the saved row.
            LoadEmployee(this.CurrentId);

        }

        void Delete()
        {
            // The row is found by CurrentId, so this deletes whichever employee the form last
            // loaded or saved.
            var ent = BaseBL.GetEnt();
            DemoEmployee tb = ent.DemoEmployees.FirstOrDefault(q => q.EmployeeId == CurrentId);

            if (tb != null) ent.DeleteObject(tb);
            ent.SaveChanges();
        }


    }
}
