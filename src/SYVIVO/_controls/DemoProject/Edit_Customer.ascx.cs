/*
 * Edits one customer record inside a ControlContainerBase host. The host's buttons raise
 * ButtonsClick, which becomes Save or Delete, and CurrentId holds the customer shown, with an
 * empty GUID meaning one not yet stored. OnInit wires the container, the name validator's group
 * and the project button on every request, and DefaultEditNew and DefaultEditLoad both go through
 * LoadCustomer to fill the text boxes. The project button opens the customer's projects in
 * mcProjects or hands the request to the host, and ToggleButtons enables it only for a saved
 * customer.
 */
using System;
using System.Linq;
using DalreRen;
using BL.BetterControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL.BIZControls;

namespace SYVIVO._controls.DemoProject
{
    public class Edit_Customer : BIZEditControl, IBIZControlDefaultMethods
    {
        #region Constants

        /// <summary>
        /// Object type passed with the current id when the project button is pressed, either to the
        /// host or to mcProjects.
        /// </summary>
        public const string ObjectTypeCustomer = "CUSTOMER";
        public const string EventTypeOpenPermissions = "OPENPERMISSIONS";

        #endregion

        #region Controls

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected _Button btnProjects;
        protected HtmlGenericControl formscroll;
        protected HtmlGenericControl oneFormpart;
        protected _Textbox txtName;
        protected _RequiredFieldValidator val_Name;
        protected _Textbox txtWebSite;
        protected _Textbox txtEmail;
        protected _Textbox txtPhone;
        protected _Textbox txtDescription;
        protected ModalContainer mcProjects;

        #endregion

        #region Control Flow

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
            NewCustomer();
        }

        public void DefaultEditNew(Guid Id, string editByType)
        {
            throw new NotImplementedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            LoadCustomer(Id);
        }

        #region properties

        /// <summary>
        /// True unless stored otherwise; OnInit sets it from mcProjects when the control sits in a
        /// container, and ToggleButtons reads it.
        /// </summary>
        public bool CanAddProjectDialog
        {
            get { return ViewState["CanAddProjectDialog"] != null ? (bool)ViewState["CanAddProjectDialog"] : true; }
            set { ViewState["CanAddProjectDialog"] = value; }
        }

        #endregion
        #endregion
 

        #region controlscripts

        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the control as initialised on the first request, or on a postback where no
            // load method has set InitLoaded yet.
            if (!IsPostBack || !InitLoaded)
            {
                ApplySettings();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Hosted case: the title, the button handler and all four buttons are set on the
            // container, and the name validator joins the container's save group rather than a
            // fixed one.
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Administrera kund";
                ContainerControl.ButtonsClick += new ButtonsHandler(ContainerControl_ButtonsClick);
                ContainerControl.ShowButtons(true, true, true, true);

                // setup modal container size
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 700;
                    ModalContainerControl.Height = 470;

                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                val_Name.ValidationGroup = ContainerControl.ValGroupSave;

                // setup nested modal controls
                CanAddProjectDialog = mcProjects.CanAddPopupControl(BIZControl.DEMOProjectList);
            }
            else
            {
                // Standalone case: a plain SAVE group is used because there is no container to
                // supply a prefix.
                val_Name.ValidationGroup = "SAVE";
            }
 
            // Wired on every init, hosted or not, because event handlers are not kept between
            // requests.
            btnProjects.Command += new CommandEventHandler(btnProject_Command);
        }

        public void ApplySettings()
        {
            InitLoaded = true;
        }

        /// <summary>
        /// Copies the scroll style from formscroll to oneFormpart whenever the modal changes it, so
        /// the two elements stay in step.
        /// </summary>
        private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
            this.oneFormpart.Attributes["style"] = this.formscroll.Attributes["style"];
        }

        private void ContainerControl_ButtonsClick(object sender, ActionType actionType)
        {
            if (actionType == ActionType.Save || actionType == ActionType.SaveClose)
            {
                Save();
            }
            else if (actionType == ActionType.Delete)
            {
                Delete();
            }
        }

        /// <summary>
        /// With HandleButtonClick set, the host decides what to open and receives the customer id
        /// and the CUSTOMER type. Otherwise the project list is loaded into mcProjects with this
        /// customer's id and type.
        /// </summary>
        private void btnProject_Command(object sender, CommandEventArgs e)
        {
            if (HandleButtonClick)
                CallHandledButtonClick(this, CurrentId, ObjectTypeCustomer, EventTypeOpenPermissions);
            else
                mcProjects.AddDefaultListLoad(BIZControl.DEMOProjectList, CurrentId, ObjectTypeCustomer);
        }

        /// <summary>
        /// The open state follows CanAddProjectDialog. The needs-data state is set only when that
        /// dialog is allowed: a new customer leaves it disabled until Save assigns an id.
        /// </summary>
        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnProjects, CanAddProjectDialog, ViewState);

            if (CurrentId != Guid.Empty)
            {
                if (CanAddProjectDialog) BaseBL.BtnNeedsDataEnabled(btnProjects, true, ViewState);
            }
            else
            {
                if (CanAddProjectDialog) BaseBL.BtnNeedsDataEnabled(btnProjects, false, ViewState);
            }
        }

        #endregion
 
        #region methods

        public void NewCustomer()
        {
            LoadCustomer(Guid.Empty);
        }

        public void LoadCustomer(Guid customerId)
        {
            // InitLoaded and CurrentId are set before any lookup; an empty id clears every field.
            InitLoaded = true;
            CurrentId = customerId;

            if (CurrentId != Guid.Empty)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Customer customer = ent.Customers.Where(q => q.CustomerId == CurrentId).FirstOrDefault();
                // A customer that was deleted meanwhile, e.g. by another user, opens as a new one.
                if (customer == null) { LoadCustomer(Guid.Empty); return; }
                txtName.Text = customer.Name;
                txtDescription.Text = customer.Description;
                txtEmail.Text = customer.Email;
                txtPhone.Text = customer.Phone;
                txtWebSite.Text = customer.WebSite;
            }
            else
            {
                txtName.Text = "";
                txtDescription.Text = "";
                txtEmail.Text = "";
                txtPhone.Text = "";
                txtWebSite.Text = "";
            }

            // Runs on both branches so the button states match the loaded or cleared record.
            ToggleButtons();
        }

        private void Save()
        {
            // Nothing is stored when any validator fails, including the required name.
            if (Page.IsValid)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Customer customer = null;

                // A customer deleted meanwhile, or by this form's own Radera, is stored anew.
                if (CurrentId == Guid.Empty || !ent.Customers.Any(q => q.CustomerId == CurrentId))
                {
                    // A fresh GUID replaces the empty or stale id, so the form now points at the
                    // inserted row.
                    CurrentId = Guid.NewGuid();
                    customer = Customer.CreateCustomer(CurrentId, txtName.Text);
                    customer.Description = txtDescription.Text;
                    customer.Email = txtEmail.Text;
                    customer.Phone = txtPhone.Text;
                    customer.WebSite = txtWebSite.Text;
                    ent.Customers.AddObject(customer);
                    ent.SaveChanges();
                }
                else
                {
                    customer = ent.Customers.Where(q => q.CustomerId == CurrentId).FirstOrDefault();
                    customer.Name = txtName.Text;
                    customer.Description = txtDescription.Text;
                    customer.Email = txtEmail.Text;
                    customer.Phone = txtPhone.Text;
                    customer.WebSite = txtWebSite.Text;
                    ent.SaveChanges();
                }
                // Re-evaluates the project button, which a newly inserted customer now qualifies
                // for.
                ToggleButtons();
            }
        }

        private void Delete()
        {
            // An empty id means an unsaved form, so there is nothing to delete.
            if (CurrentId != Guid.Empty)
            {
                SYVIVOEntities ent = BaseBL.GetEnt();
                Customer customer = ent.Customers.Where(q => q.CustomerId == CurrentId).FirstOrDefault();
                // Null when the customer is already deleted, by a second press or another user.
                if (customer != null) ent.DeleteObject(customer);
                ent.SaveChanges();
            }
        }

        #endregion
    }
}
