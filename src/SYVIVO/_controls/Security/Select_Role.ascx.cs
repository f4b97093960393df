/*
 * User control that shows a drop-down of roles sorted by name, headed by a Guid.Empty placeholder
 * that the required validator treats as no choice, with an optional button that opens a modal
 * editor for the selected role or a new one. The chosen id is kept in view state as CurrentId, so
 * each rebuild of the list can restore it, whether on first load, on ModalClosing or through
 * Reload. At render time the label and the list get an error class while the validator is invalid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI.HtmlControls;

namespace SYVIVO._controls.Security
{
    public partial class Select_Role : UserControl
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
                // An empty selection maps to Guid.Empty, and other values must parse as GUIDs.
                return Guid.Parse( !string.IsNullOrEmpty(ddl.SelectedValue) ? ddl.SelectedValue : Guid.Empty.ToString());
            }
            set
            {
                ddl.SelectedValue = value.ToString();
                CurrentId = value;
            }
        }

        public string ValidationGroup
        {
            get
            {
                return ddl.ValidationGroup;
            }
            set
            {
                ddl.ValidationGroup = value;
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
        /// Written by Populate, and Page_Load repopulates on any postback where this flag is absent
        /// from view state.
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
        /// Private, so outside code changes it only through SelectedId.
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
        /// Populates on the first request or when InitLoaded is missing; later postbacks keep the
        /// existing items.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack || !InitLoaded)
                Populate();
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            if (ToolTip == "")
                ToolTip = Description;

            // Replace removes every " error" suffix, so "field error" becomes "field", while the
            // invalid branch appends one to both the label and the list.
            if (reqVal.IsValid)
            {
                lbl.CssClass=lbl.CssClass.Replace(" error", "");
                ddl.CssClass=ddl.CssClass.Replace(" error", "");
            }
            else
            {
                lbl.CssClass += " error";
                ddl.CssClass += " error";
            }

            // Derives the label id from the list id just before rendering; for example, ddlRole
            // gives ddlRole_label.
            lbl.ID = ddl.ID + "_label";
            base.Render(writer);
        }
     
        protected void ddl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedChanged != null)
            {
                // The new selection reaches CurrentId only when a handler is attached.
                SelectedId = Guid.Parse(((DropDownList)sender).SelectedValue);
                SelectedChanged((DropDownList)sender, e, SelectedId);
            }
        }

        /// <summary>
        /// EditFunction reads btnOpen.Visible, so the markup value is combined with the role
        /// permission check. The handlers are attached on each request so that postbacks from the
        /// modal reach them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            
            //if user has got not "user maintainance" rights to view it then hide edit button
            btnOpen.Visible = EditFunction && mContainer.CanAddPopupControl( global::BL.BIZControls.BIZControl.Role );

            mContainer.ButtonsClick += new global::BL.BIZControls.ButtonsHandler(mContainer_ButtonsClick);
            mContainer.ModalClosing += new global::BL.BIZControls.ModalControlClosing(mContainer_ModalClosing);
        }

        /// <summary>
        /// Rebuilding after the modal closes picks up saved or deleted roles and selects CurrentId
        /// again.
        /// </summary>
        void mContainer_ModalClosing(object sender, EventArgs e)
        {
            Populate();
        }

        void mContainer_ButtonsClick(object sender, global::BL.BIZControls.ActionType actionType)
        {
            // Save and Delete both fall through to a break, so no action changes state here.
            switch (actionType)
            {
                case global::BL.BIZControls.ActionType.Save:
                case global::BL.BIZControls.ActionType.Delete:
                    break;
            }
        }
        protected void UC_ModalContainer1_UserControlClosing(object sender, EventArgs e)
        {

        }
        protected void Open_Click(object sender, EventArgs e)
        {
            // The placeholder opens the editor in new mode; any other value is stored as CurrentId
            // and loaded into the editor.
            if (ddl.SelectedValue == Guid.Empty.ToString())
            {
                mContainer.AddDefaultEditNew(global::BL.BIZControls.BIZControl.Role);
            }
            else
            {
                SelectedId = Guid.Parse(ddl.SelectedValue);
                CurrentId = Guid.Parse(ddl.SelectedValue);
                mContainer.AddDefaultEditLoad(global::BL.BIZControls.BIZControl.Role, CurrentId);
            }
        }

        /// <summary>
        /// Public entry point for the host page to rebuild the list.
        /// </summary>
        public void Reload()
        {
            Populate();
        }

        private void Populate()
        {
            InitLoaded = true;

            var ent = BaseBL.GetEnt();

            // With this initial value, the validator fails while the placeholder is selected.
            reqVal.InitialValue = Guid.Empty.ToString();

            ddl.Items.Clear();
            // Keeps the placeholder item when DataBind appends the role rows.
            ddl.AppendDataBoundItems = true;
            ddl.Items.Add(new ListItem("--- Välj typ (ny)---", Guid.Empty.ToString()));

            ddl.AppendDataBoundItems = true;
         
            ddl.DataTextField = "Name";
            ddl.DataValueField = "RoleId";
             
            // The query is bound directly and runs during DataBind, and its entities need Name and
            // RoleId members for the fields above.
            ddl.DataSource = ent.Roles.OrderBy(q=>q.Name);
            
            ddl.DataBind();

            // Guid.Empty leaves the placeholder, which is first in the list, selected.
            if(CurrentId!=Guid.Empty)
                ddl.SelectedValue=CurrentId.ToString();
        }
    }
}
