/*
 * A user control that lets the user pick a business type from a drop-down list filled from the
 * entity context, sorted by name, with a leading placeholder item whose value is the empty Guid.
 * The chosen id is kept in view state as CurrentId, so each time the list is rebuilt (on first
 * load, after the modal closes or through ReloadBusinessTypes) that choice is selected again. An
 * optional button opens a modal container holding an Edit_BusinessType control. That control
 * starts a new record when the placeholder is selected and otherwise loads the selected id.
 * Selection changes are passed on through SelectedChanged with the parsed Guid, and Render flags
 * the label and list with an error class when the required validator fails.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;

using DalreRen;
using BL.BetterControls;
using BL.BIZControls;
using System.Web.UI.WebControls.Expressions;
using System.Linq;

namespace SYVIVO._controls.Demo
{
    public partial class Sel_BusinessType : System.Web.UI.UserControl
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
                // An empty selected value is mapped to the empty Guid, so parsing never receives
                // an empty string.
                String BusinessTypeId = (!String.IsNullOrEmpty(ddl.SelectedValue)) ? ddl.SelectedValue : Guid.Empty.ToString();
                return Guid.Parse(BusinessTypeId);
            }
            set
            {
                ddl.SelectedValue = value.ToString();
                // Keeping the id in view state lets PopulateBusinessTypes select it again after
                // the items are cleared and rebound.
                CurrentId = value;
            }
        }

        public String SelectedValue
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

        public String Description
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

        public String ToolTip
        {
            get
            {
                return lbl.ToolTip;
            }

            // One tooltip is shared by the label and the list, and the getter reads the label's
            // copy.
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
                return this.ddl;
            }
        }
        public delegate void SelectedIndexChanged(DropDownList sender, EventArgs e, Guid selectedId);
        public event SelectedIndexChanged SelectedChanged;
        public bool InitLoaded
        {
            get
            {
                // A missing view state entry reads as false, so the first load always populates
                // the list.
                return this.ViewState["InitLoaded"] == null ? false : (bool)this.ViewState["InitLoaded"];
            }
            set
            {
                this.ViewState["InitLoaded"] = value;
            }
        }

        public Guid CurrentId
        {
            get
            {
                // With no stored id this yields the empty Guid, which PopulateBusinessTypes treats
                // as nothing to reselect.
                return this.ViewState["CurrentId"] == null ? Guid.Empty : (Guid)this.ViewState["CurrentId"];
            }
            set
            {
                this.ViewState["CurrentId"] = value;
            }
        }

        /// <summary>
        /// Turn on or off editing function for BusinessType
        /// (A new button will be included in Sel_BusinessType - control)
        /// Note that list of BusinessTypes will be available in a popup called "Edit_BusinessType"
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
        /// Define ValidationGroup of the required field validator.
        /// </summary>
        public String ReqValidationGroup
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
        /// Turn on/off required field validator. 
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
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is filled on the first request, and on a postback only when the InitLoaded
            // flag is absent from view state. Otherwise the items come back with view state.
            if (!IsPostBack || !this.InitLoaded)
                PopulateBusinessTypes();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // If no tooltip, replace with label text
            if (this.ToolTip == "")
                this.ToolTip = Description;

            // When valid, a previously added " error" is removed, so for example "field error"
            // renders as "field".
            if (reqVal.IsValid)
            {
                lbl.CssClass = lbl.CssClass.Replace(" error", "");
                ddl.CssClass = ddl.CssClass.Replace(" error", "");

            }
            else
            {
                lbl.CssClass += " error";
                ddl.CssClass += " error";  
            }

            // The label's ID is taken from the list's ID at render time, so "ddl" gives
            // "ddl_label".
            lbl.ID = ddl.ID + "_label";
            base.Render(writer);
        }

        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedId, and with it CurrentId, is updated only when a handler is attached, just
            // before the event is raised.
            if (SelectedChanged != null)
            {
                this.SelectedId = Guid.Parse(((DropDownList)sender).SelectedValue);
                SelectedChanged((DropDownList)sender, e, this.SelectedId);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The button stays visible only if EditFunction was already on and the container
            // accepts the DemoBusinessType popup control.
            btnOpen.Visible = (this.EditFunction && this.mContainer.CanAddPopupControl(BIZControl.DemoBusinessType));
            // The handlers are attached during init, so they are in place before postback events
            // are raised.
            this.mContainer.ButtonsClick += new ButtonsHandler(mContainer_ButtonsClick);
            this.mContainer.ModalClosing += new ModalControlClosing(mContainer_ModalClosing);
        }

        void mContainer_ModalClosing(object sender, EventArgs e)
        {
            // Rebuilds the list after the editor closes, so added or renamed types appear and
            // CurrentId is selected again.
            PopulateBusinessTypes();
        }
       
        void mContainer_ButtonsClick(object sender, ActionType actionType)
        {

        }

        protected void UC_ModalContainer1_UserControlClosing(object sender, EventArgs e)
        {

        }

        protected void Open_Click(object sender, EventArgs e)
        {
            mContainer.AddControl(BIZControl.DemoBusinessType);
            if (this.mContainer.ContainedControlExists)
            {
                mContainer.ModalOpen();

                // The placeholder being selected means no type is chosen, so CurrentId is cleared
                // and the editor starts a new record.
                if (ddl.SelectedValue == Guid.Empty.ToString())
                {
                    this.CurrentId = Guid.Empty;
                    ((Edit_BusinessType)this.mContainer.ContainedControl).NewBusinessType();
                }
                else
                {
                    this.SelectedId = Guid.Parse(ddl.SelectedValue);
                    this.CurrentId = Guid.Parse(ddl.SelectedValue);
                    ((Edit_BusinessType)this.mContainer.ContainedControl).LoadBusinessType(Guid.Parse(ddl.SelectedValue));
                }
            }
        }

        /// <summary>
        /// Reload businessTypes in ddl. To be used after new value is added in edit environment
        /// </summary>
        public void ReloadBusinessTypes()
        {
            PopulateBusinessTypes();
        }

        private void PopulateBusinessTypes()
        {
            this.InitLoaded = true;
            SYVIVOEntities ent = BaseBL.GetEnt();
            // Matching InitialValue to the placeholder's value makes the validator treat the
            // placeholder as no selection.
            reqVal.InitialValue = Guid.Empty.ToString();
            ddl.Items.Clear();
            ddl.AppendDataBoundItems = true;
            // The placeholder goes in first, and AppendDataBoundItems keeps it when DataBind adds
            // the entity rows after it.
            ddl.Items.Add(new ListItem("--- Välj typ (ny)---", Guid.Empty.ToString()));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "BusinessTypeId";
            ddl.DataSource 
                = ent.DemoBusinessTypes
                .OrderBy(q=>q.Name);
            ddl.DataBind();
            // Reselection happens only for a stored non-empty id.
            if (CurrentId != Guid.Empty)
                ddl.SelectedValue = CurrentId.ToString();
        }


    }
}
