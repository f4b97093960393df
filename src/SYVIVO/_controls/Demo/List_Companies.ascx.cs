/*
 * Lists demo companies in a ListView. The list can be fixed to one business type and narrowed by
 * name and business-type search filters, and the user can select rows, delete them, or open
 * company and business-type popups. Filters, the fixed business-type id and popup permissions live
 * in ViewState so they survive postbacks. LoadList is the single query-and-bind path: load entry
 * points, search, sorting requests, popup closes and the action button all end in it. Row clicks
 * and the new button are handed to the hosting control, or, when the host does not take them,
 * opened in a modal popup if that is permitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL;
using BL.BIZControls;

using DalreRen;

namespace SYVIVO._controls.Demo
{
    public partial class List_Companies : BIZListControl, IBIZControlDefaultMethods
    {
        /// <summary>
        /// LoadByTypeBusinessType and ListTypeBusinessType hold the same value; the first tags
        /// business-type clicks passed to the host, and the second is matched in DefaultListLoad.
        /// </summary>
        public const String LoadByTypeBusinessType = "BUSINESSTYPE";
        public const String ListTypeCompany = "COMPANY";
        public const String ListTypeBusinessType = "BUSINESSTYPE";
       
        
        // general methods

        public void DefaultListLoad()
        {
            LoadCompanies();
        }

        public void DefaultListLoad(Guid Id, String loadByType)
        {
            // Matched case-insensitively through ToUpper, so "businesstype" also loads; any other
            // type throws, and a null type fails at ToUpper.
            if (loadByType.ToUpper() == ListTypeBusinessType)
            {
                LoadByBusinessType(Id);
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The list has no edit entry points; every edit overload throws.
        /// </summary>
        public void DefaultEditNew()
        {
            throw new NotSupportedException();
        }

        public void DefaultEditNew(Guid Id, String editByType)
        {
            throw new NotSupportedException();
        }

        public void DefaultEditLoad(Guid Id)
        {
            throw new NotSupportedException();
        }

        private bool CanAddCompanyPopup
        {
            get
            {
                return ViewState["CanAddCompanyPopup"] != null ? (bool)ViewState["CanAddCompanyPopup"] : false;
            }
            set
            {
                ViewState["CanAddCompanyPopup"] = value;
            }
        }

        private bool CanAddBusinessTypePopup
        {
            get
            {
                return ViewState["CanAddBusinessTypePopup"] != null ? (bool)ViewState["CanAddBusinessTypePopup"] : false;
            }
            set
            {
                ViewState["CanAddBusinessTypePopup"] = value;
            }
        }

        /// <summary>
        /// A fixed restriction set by LoadByBusinessType and cleared by ResetIdProperties;
        /// Guid.Empty means no restriction.
        /// </summary>
        private Guid BusinessTypeId
        {
            get
            {
                return ViewState["BusinessTypeId"] != null ? (Guid)ViewState["BusinessTypeId"] : Guid.Empty;
            }
            set
            {
                ViewState["BusinessTypeId"] = value;
            }
        }

        public String FilterBy_Name
        {
            get
            {
                return ViewState["FilterBy_Name"] != null ? (String)ViewState["FilterBy_Name"] : "";
            }
            set
            {
                ViewState["FilterBy_Name"] = value;
            }
        }

        /// <summary>
        /// A search filter separate from BusinessTypeId; when both are set they are combined, so
        /// two different ids give an empty list.
        /// </summary>
        public Guid FilterBy_BusinessType
        {
            get
            {
                return ViewState["FilterBy_BusinessType"] != null ? (Guid)ViewState["FilterBy_BusinessType"] : Guid.Empty;
            }
            set
            {
                ViewState["FilterBy_BusinessType"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Fills the action list on the first request or while InitLoaded is still false;
            // refilling on every postback would append the four items again.
            if (!IsPostBack || !InitLoaded)
            {
                InitLoaded = true;
                FillActionList();
            }

        }

        protected override void OnInit(EventArgs e)
        {
            // Hands the action dropdown and ListView to the base class before its OnInit is
            // called.
            ActionDropDown = ddlAction;
            ListControl = lv;
            base.OnInit(e);
            // Handlers are attached on every request because event subscriptions are not kept
            // across postbacks.
            NeedsData += new NeedsDataHandler(List_Companies_NeedsData);
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Företag";
                ContainerControl.ShowButtons(false, false, false, false);
                
                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                }
            }
            // Popup permissions are recomputed on each init and stored in ViewState;
            // CanAddCompanyPopup also decides whether btnNew is enabled.
            CanAddCompanyPopup = mcCompany.CanAddPopupControl(BIZControl.DemoCompany);
            CanAddBusinessTypePopup = mcBusinessType.CanAddPopupControl(BIZControl.DemoBusinessType);
            BaseBL.BtnOpenEnabled(btnNew, CanAddCompanyPopup, ViewState);
            mcCompany.ModalClosing += new ModalControlClosing(mcCompany_ModalClosing);
            mcBusinessType.ModalClosing += new ModalControlClosing(mcBusinessType_ModalClosing);
        }

        private void mcBusinessType_ModalClosing(object sender, EventArgs e)
        {
            // The business-type selector is reloaded before the list, because the popup may have
            // changed business types.
            selSearchBusinessType.ReloadBusinessTypes();
            LoadList(false);
        }

        private void mcCompany_ModalClosing(object sender, EventArgs e)
        {
            LoadList(false);
        }

        private void List_Companies_NeedsData(bool sorting)
        {
            LoadList(sorting);
        }

        private void FillActionList()
        {
            ddlAction.Items.Add(new ListItem("--Välj åtgärd--", "-"));
            ddlAction.Items.Add(new ListItem("Välj", "SEL"));
            ddlAction.Items.Add(new ListItem("-------", "-"));
            ddlAction.Items.Add(new ListItem("Radera", "DEL"));
        }

        /// <summary>
        /// Clears only the fixed business-type id and the bound rows; the search filters are kept.
        /// </summary>
        private void ResetIdProperties()
        {
            BusinessTypeId = Guid.Empty;
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadCompanies()
        {
            ResetIdProperties();
            LoadList(true);
        }

        public void LoadByBusinessType(Guid businessTypeId)
        {
            ResetIdProperties();
            BusinessTypeId = businessTypeId;
            LoadList(true);
        }

        private void LoadList(Boolean sorting)
        {
            InitLoaded = true;

            SYVIVOEntities ent = BaseBL.GetEnt();
            // The query is composed lazily and only runs when DataBind enumerates it, so each
            // Where below becomes part of a single database query.
            IQueryable<DemoCompany> listSource = ent.DemoCompanies;

            if (BusinessTypeId != Guid.Empty)
            {
                listSource = listSource.Where(q => q.BusinessTypeId == BusinessTypeId);
            }

            if (listSource != null)
            {
                if (FilterBy_Name != "")
                {
                    listSource = listSource.Where(q => q.Name.Contains(FilterBy_Name));
                }

                if (FilterBy_BusinessType != Guid.Empty)
                {
                    listSource = listSource.Where(q => q.BusinessTypeId == FilterBy_BusinessType);
                }
            }

            

            lv.DataSource = (from q in listSource
                             select new { q.Name, q.DemoBusinessType, q.BusinessTypeId, q.Phone, q.Email, q.CompanyId });

            lv.DataBind();

            // Callers pass false after a data change (popup close, action button, or NeedsData
            // without sorting), so SortHelper.ReSort runs on the fresh rows with the ViewState;
            // sorting loads skip it.
            if (!sorting) SortHelper.ReSort(lv, ViewState);
        }

        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {
            if(HandleListClickEvents)
            {
                // CommandArgument must be a Guid string, otherwise Guid.Parse throws
                // FormatException.
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), ListTypeCompany);
            }
            else
            {
                // When the host does not take the click and the popup is not permitted, nothing
                // happens.
                if (CanAddCompanyPopup)
                {
                    mcCompany.AddDefaultEditLoad(BIZControl.DemoCompany, Guid.Parse(e.CommandArgument.ToString()));
                }
            }
        }

        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            if (HandleNewClickEvent)
            {
                CallNewHandleClick(this, Guid.Empty, ListTypeCompany);
            }
            else
            {
                if (CanAddCompanyPopup)
                {
                    mcCompany.AddDefaultEditNew(BIZControl.DemoCompany);
                }  
            }
        }

        protected void OpenBTypeDetail_Command(object sender, CommandEventArgs e)
        {
            if (HandleListClickEvents)
            {
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), LoadByTypeBusinessType);
            }
            else
            {
                if (CanAddBusinessTypePopup)
                {
                    mcBusinessType.AddDefaultEditLoad(BIZControl.DemoBusinessType, Guid.Parse(e.CommandArgument.ToString()));
                }   
            }
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // Replaces any earlier selection with this single row's id.
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
            // Both the placeholder and the separator items have the value "-", so choosing either
            // does nothing except reload the list.
            if (ddlAction.SelectedValue != "-")
            {
                if (ddlAction.SelectedValue == "SEL")
                {
                    // Collects the keys of rows whose "chkSel" checkbox is ticked; with none
                    // ticked, an empty list is passed on.
                    List<DataKey> list = lv.GetSelectedDataKeys("chkSel");

                    SelectedItems = new List<Guid>();
                    foreach (DataKey k in list)
                    {
                        Guid id = Guid.Parse(k.Value.ToString());
                        SelectedItems.Add(id);
                    }
                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    List<DataKey> list = lv.GetSelectedDataKeys("chkSel");

                    SYVIVOEntities ent = BaseBL.GetEnt();
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        foreach (DataKey k in list)
                        {
                            Guid companyId = Guid.Parse(k.Value.ToString());
                            DemoCompany company = ent.DemoCompanies.FirstOrDefault(q => q.CompanyId == companyId);
                            // Ids no longer found in the database are skipped instead of failing
                            // the whole action.
                            if (company == null) continue;
                            // Employees are read through a source query and marked for deletion
                            // together with their company.
                            foreach (var emp in company.DemoEmployees.CreateSourceQuery())
                            {
                                ent.DeleteObject(emp);
                            }
                            ent.DeleteObject(company);
                        }
                    }
                    // One SaveChanges commits all deletions together, after the loop has marked
                    // every selected company.
                    ent.SaveChanges();
                }
            }
            // Reloads with sorting false so that SortHelper.ReSort runs on the refreshed rows.
            LoadList(false);
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Search values are copied into ViewState so that later reloads, such as sorting
            // requests, popup closes and actions, keep applying them.
            FilterBy_Name = txtSeachName.Text;
            FilterBy_BusinessType = selSearchBusinessType.SelectedId;
            LoadList(true);
        }
    }
}
