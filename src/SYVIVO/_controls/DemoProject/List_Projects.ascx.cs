/*
 * Lists projects in a ListView, optionally limited to one customer and filtered by project name
 * and customer name substrings, with open, new, select and delete actions. DefaultListLoad can set
 * the customer scope; LoadProjects, sorting requests, search, actions and popup closing all reload
 * through LoadList. Scope and filters are stored in ViewState, so later postbacks query with the
 * same conditions. Row and New clicks go to the host when it handles them, and otherwise to the
 * mcProject popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;
using BL;
using BL.BetterControls;

namespace SYVIVO._controls.DemoProject
{
    public class List_Projects : BIZListControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// Load type that limits the list to one customer; DefaultListLoad compares it
        /// case-sensitively.
        /// </summary>
        public const string ObjectTypeCustomer = "CUSTOMER";

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected _Button btnNew;
        protected _Button btnAction;
        protected _DropDownList ddlAction;
        protected HtmlGenericControl formscroll;
        protected _Textbox txtSearchName;
        protected _Textbox txtCustomerName;
        protected _Button btnSearch;
        protected ListView lv;
        protected ModalContainer mcProject;

        #region --> Default methods

        public void DefaultListLoad()
        {
            LoadProjects();
        }

        public void DefaultListLoad(Guid Id, string loadByType)
        {
            // Other types leave any earlier customer scope in place, since only this branch writes
            // CustomerId.
            if (loadByType == ObjectTypeCustomer) CustomerId = Id;
            LoadProjects();
        }

        public void DefaultEditNew()
        {
        }

        public void DefaultEditNew(System.Guid Id, string editByType)
        {
        }

        public void DefaultEditLoad(System.Guid Id)
        {
        }

        #endregion --> Default methods
        #region --> Properties

        /// <summary>
        /// Defaults to true when unset; OnInit stores a computed value only when a container
        /// control is present.
        /// </summary>
        private bool CanAddProjectPopup
        {
            get { return ViewState["CanAddProjectPopup"] != null ? (bool)ViewState["CanAddProjectPopup"] : true; }
            set { ViewState["CanAddProjectPopup"] = value; }
        }

        /// <summary>
        /// Guid.Empty lists the projects of every customer.
        /// </summary>
        private Guid CustomerId
        {
            get { return ViewState["CustomerId"] != null ? (Guid)ViewState["CustomerId"] : Guid.Empty; }
            set { ViewState["CustomerId"] = value; }
        }

        /// <summary>
        /// Filter texts from btnSearch_Click; an empty string means no filter.
        /// </summary>
        public string FilterBy_ProjectName
        {
            get { return ViewState["FilterBy_ProjectName"] != null ? (string)ViewState["FilterBy_ProjectName"] : ""; }
            set { ViewState["FilterBy_ProjectName"] = value; }
        }

        public string FilterBy_CustomerName
        {
            get { return ViewState["FilterBy_CustomerName"] != null ? (string)ViewState["FilterBy_CustomerName"] : ""; }
            set { ViewState["FilterBy_CustomerName"] = value; }
        }
        #endregion --> Properties
        #region --> Events
        
        /// <summary>
        /// Setup runs on the first request or before any load. ApplySettings marks the control as
        /// loaded, so later postbacks skip it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
                ApplySettings();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            ActionDropDown = ddlAction;
            ListControl = lv;

            base.OnInit(e);

            // Data requests from the base list reload through LoadList, passing their sorting flag
            // on.
            NeedsData += new BIZListControl.NeedsDataHandler(List_NeedsData);

            if (ContainerControl != null)
            {
                ContainerControl.Title = "Projekt";
                ContainerControl.ShowButtons(false,false,false,false);
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;

                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                CanAddProjectPopup = mcProject.CanAddPopupControl(BIZControl.DEMOProject);
            }

            mcProject.ModalClosing += new ModalControlClosing(mcProject_ModalClosing);
        }

        #endregion --> Events
        #region --> Methods

        public void ApplySettings()
        {
            InitLoaded = true;

            
            FillActionList();

        }


        /// <summary>
        /// Select and its separator appear only when the control is used as a picker, while Delete
        /// is always offered. The placeholder and the separator both use "-", which btnAction_Click
        /// ignores.
        /// </summary>
        private void FillActionList()
        {
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));

            if (PickerControl)
            {
                ddlAction.Items.Add(new ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new ListItem("-------", "-"));
            }
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }


        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnNew, CanAddProjectPopup, ViewState);
        }

        #endregion --> Methods
        #region --> Event procedures

        private void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {

        }

        private void List_NeedsData( bool sorting)
        {
            LoadList(sorting);
        }

        /// <summary>
        /// A single row's id becomes a one-item selection for the host.
        /// </summary>
        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);

        }

        /// <summary>
        /// SEL sends the ids of the checked chkSel rows to the host. DEL deletes each project that
        /// is still found and commits all deletions with one SaveChanges. The list is reloaded
        /// afterwards in every case.
        /// </summary>
        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (ddlAction.SelectedValue != "-")
            {

                if (ddlAction.SelectedValue == "SEL")
                {
                    List<DataKey> keys = lv.GetSelectedDataKeys("chkSel");
                    SelectedItems = new List<Guid>();
                    foreach (DataKey key in keys)
                    {
                        SelectedItems.Add(Guid.Parse(key.Value.ToString()));
                    }
                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    List<DataKey> keys = lv.GetSelectedDataKeys("chkSel");


                    SYVIVOEntities ent = BaseBL.GetEnt();
                    
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        foreach (DataKey key in keys)
                        {
                            Guid selId = Guid.Parse(key.Value.ToString());
                            Project p = ent.Projects.FirstOrDefault(q => q.ProjectId == selId);
                            if (p != null) ent.DeleteObject(p);
                        }
                    }

                    ent.SaveChanges();
                }

            }
            LoadList(false);
        }
        /// <summary>
        /// Empty boxes store empty filters, which LoadList skips.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            FilterBy_ProjectName = txtSearchName.Text;
            FilterBy_CustomerName = txtCustomerName.Text;
            LoadList(true);
        }

        /// <summary>
        /// Only unbinds the list; the customer scope stays.
        /// </summary>
        private void ResetIdProperties()
        {
            lv.DataSource = null;
            lv.DataBind();
        }

        /// <summary>
        /// Keeps CustomerId, so after DefaultListLoad(id, "CUSTOMER") a later LoadProjects still
        /// shows only that customer's projects.
        /// </summary>
        public void LoadProjects()
        {
            ResetIdProperties();
            LoadList(true);
        }

        public void Clear()
        {
            ResetIdProperties();
        }


        /// <summary>
        /// Starts from all projects, adds the customer scope and each non-empty filter, projects
        /// id, name and customer name, and binds; the query runs at DataBind. Unless sorting is
        /// true, the list and ViewState are passed to SortHelper.ReSort after binding.
        /// </summary>
        private void LoadList(bool sorting)
        {
            InitLoaded = true;

            SYVIVOEntities ent = BaseBL.GetEnt();

            var q = ent.Projects.AsQueryable() ;
            if (CustomerId != Guid.Empty) q = q.Where(qq => qq.CustomerId == CustomerId);

            


            if (q != null)
            {
                if (FilterBy_ProjectName != "")
                {
                    // For example, FilterBy_ProjectName "web" with a customer scope yields that
                    // customer's projects whose name contains "web".
                    q = q.Where(qq => qq.Name.Contains(FilterBy_ProjectName));
                }

                if (FilterBy_CustomerName != "")
                {
                    q = q.Where(qq => qq.Customer.Name.Contains(FilterBy_CustomerName));
                }
            }
            
            
            lv.DataSource = q.Select(p => new { p.ProjectId,p.Name,CustomerName = p.Customer.Name });
            lv.DataBind();


            
            if (!sorting) SortHelper.ReSort(lv, ViewState);
          
        }

        /// <summary>
        /// The Guid in CommandArgument goes to the host with a null list type, or opens the project
        /// popup when it is allowed.
        /// </summary>
        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {

            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                if (CanAddProjectPopup)
                {
                    mcProject.AddDefaultEditLoad(BIZControl.DEMOProject, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        /// <summary>
        /// New goes to the host with Guid.Empty, or opens an empty project popup when it is
        /// allowed.
        /// </summary>
        protected void btnNew_Command(object sender, CommandEventArgs e)
        {

            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, null);
            }
            else
            {
                if (CanAddProjectPopup)
                {
                    mcProject.AddDefaultEditNew(BIZControl.DEMOProject);
                }
            }
        }

        

        /// <summary>
        /// Reloads after the popup closes and reapplies the stored sort.
        /// </summary>
        private void mcProject_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        #endregion --> Event procedures
    }
}
