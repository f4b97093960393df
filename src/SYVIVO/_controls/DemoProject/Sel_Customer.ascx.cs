/*
 * Shows a labelled dropdown of customers, sorted by name, with a placeholder item first that
 * stands for none or new; other forms use it as a selector. The chosen customer is read and set as
 * a Guid through SelectedId, whose setter also keeps the id in ViewState so LoadList can reselect
 * it after each rebuild. An open button edits the selected customer, or creates one, in a modal
 * container. When that modal closes the list is rebuilt, and a delete inside it clears the kept
 * id. A required validator treats the placeholder as no choice, and rendering marks the label and
 * dropdown with an error class when that check fails.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BIZControls;
using DalreRen;
using BL.BetterControls;

namespace SYVIVO._controls.DemoProject
{
    public partial class Sel_Customer : System.Web.UI.UserControl
    {
        /// <summary>
        /// Handlers receive the dropdown, the original event args and the selected customer id.
        /// </summary>
        public delegate void SelectedIndexChanged(DropDownList sender, EventArgs e, Guid selectedId);
        private SelectedIndexChanged selectedChanged;

        public ListItem SelectedItem
        {
            get
            {
                return ddl.SelectedItem;
            }
        }

        public Guid SelectedId
        {
            get
            {
                // An empty SelectedValue, as before the list is bound, reads as Guid.Empty instead
                // of failing the parse.
                return Guid.Parse(string.IsNullOrEmpty(ddl.SelectedValue) ? Guid.Empty.ToString() : ddl.SelectedValue);
            }
            set 
            {
                ddl.SelectedValue = value.ToString();
                CurrentId = value;
            }
        }

        /// <summary>
        /// Explicit accessors over the private delegate, which ddl_SelectedIndexChanged invokes.
        /// </summary>
        public event SelectedIndexChanged SelectedChanged
        {
            add
            {
                selectedChanged += value;
            }
            remove
            {
                selectedChanged -= value;
            }
        }

        public string SelectedValue
        {
            get
            {
                return ddl.SelectedValue;
            }
            set
            {
                ddl.SelectedValue = value;
            }
        }

        public string Description
        {
            get
            {
                return lbl.Text;
            }
            set
            {
                lbl.Text = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return lbl.ToolTip;
            }
            set
            {
                lbl.ToolTip = value;
                ddl.ToolTip = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return ddl.Enabled;
            }
            set
            {
                ddl.Enabled = value;
            }
        }

        public bool AutoPostBack
        {
            get
            {
                return ddl.AutoPostBack;
            }
            set
            {
                ddl.AutoPostBack = value;
            }
        }

        public DropDownList DropDown
        {
            get
            {
                return ddl;
            }
        }

        /// <summary>
        /// Holds the last id set through SelectedId or cleared by Open_Click or a delete, for
        /// LoadList to reselect.
        /// </summary>
        private Guid CurrentId
        {
            get
            {
                return (ViewState["CurrentId"] != null) ? (Guid)ViewState["CurrentId"] : Guid.Empty;
            }
            set
            {
                ViewState["CurrentId"] = value;
            }
        }

        /// <summary>
        /// Page_Load rebuilds the list while this is false, and LoadList sets it.
        /// </summary>
        public bool InitLoaded
        {
            get
            {
                return (ViewState["InitLoaded"] != null) ? (bool)ViewState["InitLoaded"] : false;
            }
            set
            {
                ViewState["InitLoaded"] = value;
            }
        }

        /// <summary>
        /// OnInit leaves the open button visible only if it already was and a customer dialog may
        /// be added.
        /// </summary>
        public bool EditFunction
        {
            get
            {
                return btnOpen.Visible;
            }
            set
            {
                btnOpen.Visible = value;
            }
        }

        public string ReqValidationGroup
        {
            get
            {
                return reqVal.ValidationGroup;
            }
            set
            {
                reqVal.ValidationGroup = value;
            }
        }

        public bool ReqValEnabled
        {
            get
            {
                return reqVal.Enabled;
            }
            set
            {
                reqVal.Enabled = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request or a still-unloaded control rebuilds the list. Other
            // postbacks use the items the dropdown already holds.
            if (!IsPostBack || !InitLoaded) LoadList();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // An empty tooltip falls back to the description, and the ToolTip setter puts it on
            // both the label and the dropdown.
            if (ToolTip == "") ToolTip = Description;

            //Setting class CSS for error-class on both label and dropdown, if requiredfield is not valid.
            if (reqVal.IsValid)
            {
                // Removing " error" when valid undoes the class added on an earlier failed render,
                // so for example "field error" becomes "field" again once a customer is chosen.
                lbl.CssClass = lbl.CssClass.Replace(" error", "");
                ddl.CssClass = ddl.CssClass.Replace(" error", "");
            }
            else
            {
                lbl.CssClass += " error";
                ddl.CssClass += " error";
            }

            // The label id follows the dropdown id, so "ddl" gives "ddl_label".
            lbl.ID = ddl.ID + "_label";
            base.Render(writer);
        }

        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscriber the new choice is not copied through SelectedId, so CurrentId
            // keeps its earlier value.
            if (selectedChanged != null)
            {
                this.SelectedId = Guid.Parse(((DropDownList)sender).SelectedValue);
                selectedChanged.Invoke((DropDownList)sender, e, this.SelectedId);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Open button for creating / editing customer.
            btnOpen.Visible = EditFunction && mContainer.CanAddPopupControl(BIZControl.DEMOCustomer);

            //Handle user actions from the data input control
            mContainer.ButtonsClick += new ButtonsHandler(mContainer_ButtonsClick);
            //Capture the 'closing' state, in case cancel button is clicked in the data input control
            mContainer.ModalClosing += new ModalControlClosing(mContainer_ModalClosing);
        }

        private void mContainer_ModalClosing(object sender, EventArgs e)
        {
            // Rebuilding on every close, including cancel, brings new or renamed customers into
            // the list and reselects CurrentId.
            LoadList();
        }

        private void mContainer_ButtonsClick(object sender, ActionType actionType)
        {
            // Forgetting a deleted customer's id keeps LoadList from reselecting it.
            if (actionType == ActionType.Delete) CurrentId = Guid.Empty;
        }

        protected void UC_ModalContainer1_UserControlClosing(object sender, EventArgs e)
        {
            
        }

        protected void Open_Click(object sender, EventArgs e)
        {
            // The placeholder item (Guid.Empty) opens a new customer and forgets the earlier one.
            if (ddl.SelectedValue == Guid.Empty.ToString())
            {
                CurrentId = Guid.Empty;
                mContainer.AddDefaultEditNew(BIZControl.DEMOCustomer);
            }
            else
            {
                // Going through SelectedId stores the id, so it is reselected when the list is
                // rebuilt after the modal closes.
                this.SelectedId = Guid.Parse(ddl.SelectedValue);
                mContainer.AddDefaultEditLoad(BIZControl.DEMOCustomer, this.SelectedId);
            }
        }

        public void ReloadCustomers()
        {
            LoadList();
        }

        /// <summary>
        /// Loads the list of customers, ordered by name
        /// </summary>
        private void LoadList()
        {
            InitLoaded = true;
            SYVIVOEntities entities = BaseBL.GetEnt();

            //Set default, if not valid.
            reqVal.InitialValue = Guid.Empty.ToString();

            ddl.Items.Clear();
            // AppendDataBoundItems keeps the placeholder added below when DataBind appends the
            // customers.
            ddl.AppendDataBoundItems = true; //Binding new items to box, without deleting old ones.
            ddl.Items.Add(new ListItem("--- Välj (ny)---", Guid.Empty.ToString()));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "CustomerId";

            // Only name and id are selected, ordered by name. Each row becomes an item with the
            // name as its text and the id as its value.
            ddl.DataSource = (from q in entities.Customers
                              select new { q.Name, q.CustomerId }).OrderBy(q => q.Name);
            ddl.DataBind();

            // If set, the stored id is reselected after the rebuild.
            if (CurrentId != Guid.Empty) ddl.SelectedValue = CurrentId.ToString();
        }
    }
}
