/*
 * User control that lists customers in the ListView lv, filtered by name, and acts on them through
 * an action drop-down. LoadList is the single loading path: it applies settings once, queries
 * Customers through BaseBL.GetEnt with the FilterBy_Name filter and binds a four-column
 * projection. Selecting, deleting, searching and closing the mcCustomer modal all end in LoadList.
 * Opening a customer or creating a new one either goes to the host via
 * CallHandleClick/CallNewHandleClick or, when popups are allowed, opens the DEMOCustomer editor in
 * mcCustomer. Filter text and the popup flag are kept in ViewState across postbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;
using SYVIVO.BL.Security;
using SYVIVO.BL;
using BL.BetterControls;

namespace SYVIVO._controls.DemoProject
{
    public partial class List_Customers : BIZListControl, IBIZControlDefaultMethods
    {
        #region IBIZControlDefaultMethods implementation
        /// <summary>
        /// Reached through IBIZControlDefaultMethods; it clears the list and reloads it.
        /// </summary>
        public void DefaultListLoad()
        {
            LoadCustomers();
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
            throw new NotImplementedException();
        }
        #endregion

        #region Modal control properties
        private bool CanAddCustomerPopup
        {
            // Defaults to true when nothing is stored, so detail and new clicks open the popup
            // unless OnInit has recorded that it is not allowed.
            get { return (this.ViewState["CanAddCustomerPopup"] != null ? (bool)this.ViewState["CanAddCustomerPopup"] : true); }
            set { this.ViewState["CanAddCustomerPopup"] = value; }
        }
        #endregion

        #region Filters
        public string FilterBy_Name
        {
            // An empty string means no filter. The value is set by btnSearch_Click and read by
            // LoadList.
            get { return (this.ViewState["FilterBy_Name"] != null ? (string)this.ViewState["FilterBy_Name"] : ""); }
            set { this.ViewState["FilterBy_Name"] = value; }
        }
        #endregion

        #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            // ApplySettings also runs from LoadList. The InitLoaded check keeps whichever call
            // comes first from adding the action items a second time.
            if (!InitLoaded)
            {
                ApplySettings();
            }
        }
        protected override void OnInit(EventArgs e)
        {
            // Both are assigned before base.OnInit, so they are already set when the base
            // initialisation runs.
            ActionDropDown = ddlAction;         //Åtgärder
            ListControl = lv;

            base.OnInit(e);


            //Ladda data i ListView
            NeedsData += new NeedsDataHandler(List_NeedsData);

            // Outside a container, the title, buttons, modal size and popup flag are left
            // untouched, and CanAddCustomerPopup keeps its true default.
            if (ContainerControl != null)
            {
                ContainerControl.Title = "Kunder";

                ContainerControl.ShowButtons(false, false, false, false);

                if (ModalContainerControl != null)
                {
                    ModalContainerControl.Width = 800;
                    ModalContainerControl.Height = 500;
                    ModalContainerControl.FormScrollStyleChanged += new EventHandler(ModalContainerControl_FormScrollStyleChanged);
                }

                // Stores whether mcCustomer can host the DEMOCustomer editor. OpenDetail_Command
                // and btnNew_Command only open popups when this is true.
                CanAddCustomerPopup = mcCustomer.CanAddPopupControl(BIZControl.DEMOCustomer);
            }
            // Handler for refreshing list
            mcCustomer.ModalClosing += new ModalControlClosing(mcCustomer_ModalClosing);
        }
        #endregion

        public void ApplySettings()
        {
            // Setting the flag first marks settings as applied before the items are added.
            InitLoaded = true;

            FillActionList();       //Fyll ddlActions med åtgärder
        }
        /// <summary>
        /// Fyller fältet med nödvändiga åtgärder som "Radera" och "Välj"
        /// </summary>
        private void FillActionList()
        {
            //Åtgärdslista
            ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("--Välj åtgärd--", "-"));
            //Tilldela val av bild om picker
            if (PickerControl)
            {
                // "SEL" is offered only when the list is used as a picker. The separator reuses
                // "-", so choosing it does nothing, just like the placeholder.
                ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("Välj", "SEL"));
                ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("-------", "-"));
            }
            // "DEL" is handled in btnAction_Click by deleting every checked customer.
            ddlAction.Items.Add(new System.Web.UI.WebControls.ListItem("Radera", "DEL"));
        }

        private void ToggleButtons()
        {
            BaseBL.BtnOpenEnabled(btnNew, CanAddCustomerPopup, this.ViewState);
        }

        void ModalContainerControl_FormScrollStyleChanged(object sender, EventArgs e)
        {
        }

        void List_NeedsData(bool sorting)
        {
            LoadList(sorting); 
        }

        protected void btnSel_Command(object sender, CommandEventArgs e)
        {
            // A row's own select button replaces any earlier selection with that single id. A
            // CommandArgument that is not a Guid makes Guid.Parse throw.
            SelectedItems = new List<Guid>();
            SelectedItems.Add(Guid.Parse(e.CommandArgument.ToString()));

            //visa markering, om multiple select så visa "tick"
            CallListSelect(this, null, MultipleSelect, SelectedItems);
        }

        protected void btnAction_Click(object sender, EventArgs e)
        {
            // Both the placeholder and the separator carry "-", so neither triggers an action, but
            // the list is still reloaded below.
            if (ddlAction.SelectedValue != "-")
            {
                // For a picker, the ids of all rows whose "chkSel" checkbox is ticked become the
                // selection passed on to the host.
                if (ddlAction.SelectedValue == "SEL")
                {

                    //Hämta markerade ID
                    List<DataKey> li = lv.GetSelectedDataKeys("chkSel");
                    SelectedItems = new List<Guid>();
                    foreach (DataKey row in li)
                    {
                        Guid selId = Guid.Parse(row.Value.ToString());
                        SelectedItems.Add(selId);
                    }

                    CallListSelect(this, null, MultipleSelect, SelectedItems);
                }
                else
                {
                    //Hämta markerade ID
                    List<DataKey> li = lv.GetSelectedDataKeys("chkSel");
                    // One entity context collects all deletions, so they are saved together by the
                    // single SaveChanges below.
                    var ent = BaseBL.GetEnt();

                    // Only "DEL" changes data; any other value still reaches SaveChanges, which
                    // then has nothing to store.
                    if (ddlAction.SelectedValue == "DEL")
                    {
                        foreach (DataKey row in li)
                        {
                            Guid selId = Guid.Parse(row.Value.ToString());
                            // A customer that is no longer found is skipped.
                            var customer = ent.Customers.FirstOrDefault(q2 => q2.CustomerId == selId);
                            if (customer != null) ent.DeleteObject(customer);
                        }
                    }
                    // Called once after the loop, so a failure while saving affects the whole
                    // batch of deletions together.
                    ent.SaveChanges();
                }
                
            }

            // Passing false makes LoadList re-apply the stored sort, so the user keeps their
            // ordering after the action.
            LoadList(false);
        }

        #region Search
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // The filter is stored first so that later reloads, such as after an action or a modal
            // closing, keep using it.
            FilterBy_Name = txtSearchName.Text;
           
            LoadList(true);
        }
        #endregion

        private void ResetIdProperties()
        {
            // Binding null empties the ListView before a fresh load.
            lv.DataSource = null;
            lv.DataBind();
        }

        public void LoadCustomers()
        {
            ResetIdProperties();

            LoadList(true);
        }

       
        public void Clear()
        {
            ResetIdProperties();
        }


        private void LoadList(bool sorting)
        {
            // Settings are applied here too, so a load triggered before Page_Load still has its
            // action items.
            if (!InitLoaded)
            {
                ApplySettings();
            }

            var ent = BaseBL.GetEnt();
            
            IQueryable<Customer> q = ent.Customers;

            // An empty filter skips the Where, so all customers are listed. The filter "ab" keeps
            // names that contain "ab".
            if (q != null)
            {
                if (FilterBy_Name != "")      //Om namn finns
                {
                    q = q.Where(q2 => q2.Name.Contains(FilterBy_Name));
                }
            }

            // Only id, name, email and phone are bound. CustomerId is bound too, which is the
            // value later read back from the checked rows in btnAction_Click.
            lv.DataSource = q.Select(q2 => new
            {
                q2.CustomerId,
                q2.Name,
                q2.Email,
                q2.Phone
            });

            lv.DataBind();

            // A true argument means the caller is starting a new sort or search, so the stored
            // sort is not re-applied over it.
            if (!sorting)
                SortHelper.ReSort(lv, this.ViewState);
        }

        protected void OpenDetail_Command(object sender, CommandEventArgs e)
        {

            // When the host handles list clicks, only the row's id is passed on and no popup is
            // opened here.
            if (HandleListClickEvents)
            {
                //Lämna över ansvar till någon annan sida utförandet av detta
                CallHandleClick(this, Guid.Parse(e.CommandArgument.ToString()), null);
            }
            else
            {
                // Without popup permission and without a host handler, a detail click does
                // nothing.
                if (CanAddCustomerPopup)
                    mcCustomer.AddDefaultEditLoad(BIZControl.DEMOCustomer, Guid.Parse(e.CommandArgument.ToString()));
            }
        }


        protected void btnNew_Command(object sender, CommandEventArgs e)
        {
            {
                // Guid.Empty is passed to the host for a new customer, since there is no id yet.
                if (HandleNewClickEvent)
                {
                    //Lämna över ansvar till någon annan sida utförandet av detta
                    CallNewHandleClick(this, Guid.Empty, null);
                }
                else
                {
                    // Opens the DEMOCustomer editor in its new-record mode.
                    if (CanAddCustomerPopup)
                        mcCustomer.AddDefaultEditNew(BIZControl.DEMOCustomer);
                } 
            }
        }

        void mcCustomer_ModalClosing(object sender, EventArgs e)
        {
            // The list is refreshed after each modal closes so edits and additions show up, with
            // the current sort kept.
            LoadList(false);
        }
    }
}
