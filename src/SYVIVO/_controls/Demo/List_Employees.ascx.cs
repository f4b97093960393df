/*
 * Lists demo employees in a ListView, optionally limited to one company and filtered by first
 * name, last name and company name substrings, and lets the user open, create, select or delete
 * entries. The host calls DefaultListLoad or the Load methods, which set the company scope and
 * then reload through LoadList. Sorting requests, search clicks, actions and closing popups also
 * reload through LoadList. Company scope and filter texts live in ViewState, so every reload on a
 * later postback uses the same conditions. Row clicks go to the hosting control when
 * HandleListClickEvents is set; otherwise they open one of two modal containers, if that popup was
 * allowed during init.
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

namespace SYVIVO._controls.Demo
{
    public class List_Employees : BIZListControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// Value that DefaultListLoad matches, after upper-casing, to limit the list to one
        /// company.
        /// </summary>
        public const string LoadByTypeCompany = "COMPANY";

        /// <summary>
        /// List types sent to the host with click events, so it can tell a company link from an
        /// employee link.
        /// </summary>
        public const string ListTypeCompany = "COMPANY";
        public const string ListTypeEmployee = "EMPLOYEE";

        protected Panel pnlInfo;
        protected AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected _Button btnInfo;
        protected _Button btnNew;
        protected _Button btnAction;
        protected _DropDownList ddlAction;
        protected HtmlGenericControl formscroll;
        protected _Textbox txtSearchFirstName;
        protected _Textbox txtSearchLastName;
        protected _Textbox txtSearchCompanyName;
        protected _Button btnSearch;
        protected ListView lv;
        protected ModalContainer mcEmployee;
        protected ModalContainer mcCompany;

        #region --> Default methods

        public void DefaultListLoad()
        {
            LoadEmployees();
        }

        /// <summary>
        /// loadByType is upper-cased before matching, so "company" also works; any other type
        /// leaves the list as it was.
        /// </summary>
        public void DefaultListLoad(Guid Id, string loadByType)
        {
            switch (loadByType.ToUpper())
            {
                case "COMPANY":
                    LoadByCompany(Id);
                    break;
            }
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
        /// Whether mcEmployee accepted the employee edit popup. It is computed in OnInit on every
        /// request, read by the row and New handlers, and false when never set.
        /// </summary>
        private bool CanAddEmployeePopup
        {
            get { return ViewState["CanAddEmployeePopup"] != null ? (bool)ViewState["CanAddEmployeePopup"] : false; }
            set { ViewState["CanAddEmployeePopup"] = value; }
        }

        private bool CanAddCompanyPopup
        {
            get { return ViewState["CanAddCompanyPopup"] != null ? (bool)ViewState["CanAddCompanyPopup"] : false; }
            set { ViewState["CanAddCompanyPopup"] = value; }
        }

        /// <summary>
        /// Company scope for LoadList; Guid.Empty means employees of all companies.
        /// </summary>
        private Guid CompanyId
        {
            get { return ViewState["CompanyId"] != null ? (Guid)ViewState["CompanyId"] : Guid.Empty; }
            set { ViewState["CompanyId"] = value; }
        }

        /// <summary>
        /// Filter texts set by btnSearch_Click; an empty string turns that filter off. They are
        /// kept in ViewState so reloads on later postbacks still apply them.
        /// </summary>
        public string FilterBy_FirstName
        {
            get { return ViewState["FilterBy_FirstName"] != null ? (string)ViewState["FilterBy_FirstName"] : ""; }
            set { ViewState["FilterBy_FirstName"] = value; }
        }

        public string FilterBy_LastName
        {
            get { return ViewState["FilterBy_LastName"] != null ? (string)ViewState["FilterBy_LastName"] : ""; }
            set { ViewState["FilterBy_LastName"] = value; }
        }

        public string FilterBy_CompanyName
        {
            get { return ViewState["FilterBy_CompanyName"] != null ? (string)ViewState["FilterBy_CompanyName"] : ""; }
            set { ViewState["FilterBy_CompanyName"] = value; }
        }

        #endregion --> Properties
        #region --> Events

        /// <summary>
        /// Action items are added only on the first request or before any load has run; on later
        /// postbacks the items come back with the dropdown's view state, so adding them again would
        /// duplicate them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
                FillActionList();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // The dropdown and list view are handed to the base class before its own OnInit runs.
            ActionDropDown = ddlAction;
            ListControl = lv;

            base.OnInit(e);

            // Data requests from the base list reload through LoadList, passing their sorting flag
            // on.
            NeedsData += new BIZListControl.NeedsDataHandler(List_Employees_NeedsData);

            if (ContainerControl != null)
            {
                ContainerControl.ShowButtons(false, false, false, false);
                ContainerControl.Title = "Anställda";
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }
            

            // Popup availability is checked on each init, and the employee result decides through
            // BaseBL.BtnOpenEnabled whether New can open anything.
            CanAddEmployeePopup = mcEmployee.CanAddPopupControl(BIZControl.DemoEmployee);
            CanAddCompanyPopup = mcCompany.CanAddPopupControl(BIZControl.DemoCompany);

            BaseBL.BtnOpenEnabled(btnNew, CanAddEmployeePopup, ViewState);

            mcEmployee.ModalClosing += new ModalControlClosing(mcEmployee_ModalClosing);
            mcCompany.ModalClosing += new ModalControlClosing(mcCompany_ModalClosing);
        }

        private void List_Employees_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        /// <summary>
        /// Reloads after either popup closes so that edits appear; passing false makes LoadList
        /// reapply the stored sort.
        /// </summary>
        private void mcCompany_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        private void mcEmployee_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        #endregion --> Events
        #region --> Methods

        private void FillActionList()
        {
            // The placeholder and the separator share the value "-", which btnAction_Click treats
            // as no action.
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            ddlAction.Items.Add(new ListItem("Välj", "SEL"));
            ddlAction.Items.Add(new ListItem("-------", "-"));
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        private void ResetIdProperties()  //clears the ID's used for loading
        {
            CompanyId = Guid.Empty;
            
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadEmployees()
        {
            // Drops any company scope; the search filters stay in effect.
            ResetIdProperties();
            LoadList(true);
        }

        public void LoadByCompany(Guid companyId)
        {
            // Resets first so the list is unbound, then sets the scope. For example,
            // LoadByCompany(x) shows only employees whose CompanyId is x, still narrowed by any
            // search text.
            ResetIdProperties();
            CompanyId = companyId;
            LoadList(true);
        }

        /// <summary>
        /// Builds one query from the company scope and each non-empty filter, projects the columns
        /// the list shows, and binds it; the query runs during DataBind. When sorting is false, the
        /// list and ViewState are passed to SortHelper.ReSort after binding.
        /// </summary>
        private void LoadList(bool sorting)
        {
            InitLoaded = true;

            SYVIVOEntities ent = BaseBL.GetEnt();
            
            var q = ent.DemoEmployees.AsQueryable(); 

            if (CompanyId != Guid.Empty)
            {
                q = q.Where(qq => qq.CompanyId == CompanyId);
            }
            

            if (q != null)
            {
                if (FilterBy_FirstName != "")
                {
                    // Filters match substrings. For example, with FilterBy_FirstName "An" and the
                    // other filters empty, only the first-name condition is added.
                    q = q.Where(qq => qq.FirstName.Contains(FilterBy_FirstName));
                }

                if (FilterBy_LastName != "")
                {
                    q = q.Where(qq => qq.LastName.Contains(FilterBy_LastName));
                }

                if (FilterBy_CompanyName != "")
                {
                    // Matches on the related company's name, not on CompanyId.
                    q = q.Where(qq => qq.DemoCompany.Name.Contains(FilterBy_CompanyName));
                }
            }


            lv.DataSource = q.Select(p => new { p.FirstName, p.LastName, p.EmployeeId, p.Email, CompanyName = p.DemoCompany.Name, p.CompanyId });
            lv.DataBind();
            
            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }

        #endregion --> Methods
        #region --> Event procedures

        /// <summary>
        /// CommandArgument carries the employee id as a Guid string. With HandleListClickEvents the
        /// host receives it with ListTypeEmployee; otherwise the edit popup opens only if OnInit
        /// allowed it.
        /// </summary>
        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {


            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), ListTypeEmployee);
            }
            else
            {
                if (CanAddEmployeePopup)
                {
                    mcEmployee.AddDefaultEditLoad(BIZControl.DemoEmployee, Guid.Parse(e.CommandArgument.ToString()));
                }
            }

        }

        protected void btnNew_Command(object sender, CommandEventArgs e)
        {

            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, ListTypeEmployee);
            }
            else
            {
                if (CanAddEmployeePopup)
                {
                    mcEmployee.AddDefaultEditNew(BIZControl.DemoEmployee);
                }
            }
        }

       
        /// <summary>
        /// Same routing as OpenDetail_Command, but the argument is a company id, which goes out
        /// with ListTypeCompany or to the company popup.
        /// </summary>
        protected void OpenCompanyDetail_Command(object sender, CommandEventArgs e)
        {
            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), ListTypeCompany);
            }
            else
            {
                if (CanAddCompanyPopup)
                {
                    mcCompany.AddDefaultEditLoad(BIZControl.DemoCompany, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // One-row selection: a fresh list holding just this id is passed on with the
            // MultipleSelect setting.
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);

        }

        /// <summary>
        /// Reads the checked rows through the chkSel checkboxes. SEL passes their ids to the host.
        /// DEL marks each employee that still exists for deletion, skips ids no longer found, and
        /// commits all deletions with one SaveChanges. The list is reloaded afterwards, even when
        /// "-" was chosen.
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
                            Guid empId = Guid.Parse(key.Value.ToString());
                            DemoEmployee p = ent.DemoEmployees.FirstOrDefault(q => q.EmployeeId == empId);
                            if (p != null) ent.DeleteObject(p);
                        }
                    }

                    ent.SaveChanges();
                }

            }
            LoadList(false);
        }

        /// <summary>
        /// Copies the search boxes into the ViewState filters and reloads; an empty box clears its
        /// filter.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            FilterBy_FirstName = txtSearchFirstName.Text;
            FilterBy_LastName = txtSearchLastName.Text;
            FilterBy_CompanyName = txtSearchCompanyName.Text;
            LoadList(true);
        }

        #endregion --> Event procedures
    }
}
