/*
 * User control that shows a drop-down of demo companies sorted by name, headed by a placeholder
 * whose value is Guid.Empty, with an optional button that opens a modal editor for the selected
 * company or a new one. The selected id is kept in view state as CurrentId, so each rebuild of the
 * list can restore the selection, whether on first load, on ModalClosing or through
 * ReloadCompanies. Deleting in the modal clears that id, and the SelectedChanged event passes the
 * new id to the host page.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using DalreRen;
using BL.BIZControls;

namespace SYVIVO._controls.Demo
{
    public partial class Sel_Companies : System.Web.UI.UserControl
    {
         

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
                // An empty selection yields Guid.Empty, and any other value must be a GUID string
                // or Guid.Parse throws.
                return Guid.Parse(!string.IsNullOrEmpty(ddl.SelectedValue) ? ddl.SelectedValue : Guid.Empty.ToString());
            }
            set
            {
                ddl.SelectedValue = value.ToString();
                // Stored in view state so PopulateCompanies can reselect this company after
                // rebinding.
                CurrentId = value;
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

        public delegate void SelectedIndexChanged(DropDownList sender, EventArgs e, Guid selectedId);
        public event SelectedIndexChanged SelectedChanged;


        


     
        /// <summary>
        /// Set by PopulateCompanies, and lets Page_Load rebuild the list on a postback when view
        /// state holds no InitLoaded flag.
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
        /// ID of selected company
        /// </summary>
        public Guid CurrentId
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
        /// Div type: inline or block
        /// </summary>
        public string DivType
        {
            get
            {
                // A missing and an empty view state value both fall back to "block", and the
                // result is applied as the container's CSS class in Render.
                return (ViewState["DivType"] != null) ? ((string)ViewState["DivType"] != "" ? (string)ViewState["DivType"] : "block") : "block";
            }

            set
            {
                ViewState["DivType"] = value;
            }
        }

        /// <summary>
        /// Edit Finction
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

        /// <summary>
        /// ReqValidationGroup
        /// </summary>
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

        /// <summary>
        /// ReqValEnabled
        /// </summary>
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

        /// <summary>
        /// IsValid of the required field validator
        /// </summary>
        public bool IsValid
        {
            get
            {
                return reqVal.IsValid;
            }

            set
            {
                reqVal.IsValid = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebuilds on the first request and on any postback where InitLoaded is not set in
            // view state; otherwise the existing items are kept.
            if (!IsPostBack || !InitLoaded)
                PopulateCompanies();
        }


        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // Done at render time, so a ToolTip left empty picks up a Description set at any point
            // earlier in the request, and the setter copies it to both the label and the list.
            if (ToolTip == "")
                ToolTip = Description;

            divContainer.Attributes["class"] = DivType;

            base.Render(writer);
        }

        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a subscriber the selection is not copied to CurrentId here; with one,
            // SelectedId stores it before the event is raised.
            if (SelectedChanged != null)
            {
                SelectedId = Guid.Parse(((DropDownList)sender).SelectedValue);
                SelectedChanged((DropDownList)sender, e, SelectedId);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Because EditFunction reads btnOpen.Visible, the markup value is combined with the
        /// permission check, so the button shows only when it is both requested and allowed. The
        /// handlers are attached on every request so that postback events from the modal reach this
        /// control.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            
            //if user has got not "cusotmer maintainance" rights to view it then hide edit button
            btnOpen.Visible = EditFunction && mContainer.CanAddPopupControl(global::BL.BIZControls.BIZControl.DemoCompany);

            mContainer.ButtonsClick += new global::BL.BIZControls.ButtonsHandler(mContainer_ButtonsClick);
            mContainer.ModalClosing += new global::BL.BIZControls.ModalControlClosing(mContainer_ModalClosing);
        }

        /// <summary>
        /// Rebuilds the list after the modal closes, so added or renamed companies appear and
        /// CurrentId is selected again.
        /// </summary>
        void mContainer_ModalClosing(object sender, EventArgs e)
        {
            PopulateCompanies();
        }

       
        void mContainer_ButtonsClick(object sender, global::BL.BIZControls.ActionType actionType)
        {
            // Only Delete changes state here; Save and any other action leave CurrentId as it is.
            switch (actionType)
            {
                case global::BL.BIZControls.ActionType.Save:
                    break;
                case global::BL.BIZControls.ActionType.Delete:
                    // The deleted company can no longer be reselected when the list is rebuilt.
                    CurrentId = Guid.Empty;
                    break;
            }
        }
        
        
        /// <summary>
        /// AddControl loads the company editor into the modal, and nothing opens if it could not be
        /// added. The placeholder value starts a new company and any other value loads that
        /// company; the contained control must be an Edit_Company or the cast throws.
        /// </summary>
        protected void Open_Click(object sender, EventArgs e)
        {
            mContainer.AddControl(global::BL.BIZControls.BIZControl.DemoCompany);
            if (mContainer.ContainedControlExists)
            {
                mContainer.ModalOpen();
                

                if (ddl.SelectedValue == Guid.Empty.ToString())
                {   //new company
                    CurrentId = Guid.Empty;
                    ((Edit_Company)mContainer.ContainedControl).NewCompany();
                }
                else
                {   //load existing company
                    SelectedId = Guid.Parse(ddl.SelectedValue);
                    CurrentId = Guid.Parse(ddl.SelectedValue);
                    ((Edit_Company)mContainer.ContainedControl).LoadCompany(Guid.Parse(ddl.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Lets the host page rebuild the list while keeping the CurrentId selection.
        /// </summary>
        public void ReloadCompanies()
        {
            PopulateCompanies();
        }

        private void PopulateCompanies()
        {
            // Set first so that later postbacks skip the rebuild in Page_Load.
            InitLoaded = true;
            SYVIVOEntities ent = BaseBL.GetEnt();
             
            
            ddl.Items.Clear();
            // AppendDataBoundItems keeps the placeholder when DataBind adds the company rows after
            // it.
            ddl.AppendDataBoundItems = true;
            ddl.Items.Add(new ListItem("--- Välj typ ---", Guid.Empty.ToString()));

            ddl.AppendDataBoundItems = true;

            ddl.DataTextField = "Name";
            ddl.DataValueField = "CompanyId";

            // The projection gives exactly the Name and CompanyId members named above, and ToList
            // runs the query before binding. For companies Beta and Alfa the list becomes the
            // placeholder, then Alfa, then Beta.
            ddl.DataSource = ent.DemoCompanies.OrderBy(c=> c.Name ).Select(c => new {
                      CompanyId = c.CompanyId,
                      Name = c.Name
                    }).ToList();

            ddl.DataBind();
          
            // A CurrentId of Guid.Empty leaves the placeholder selected.
            if (CurrentId != Guid.Empty)
                ddl.SelectedValue = CurrentId.ToString();
        }
    }
}
