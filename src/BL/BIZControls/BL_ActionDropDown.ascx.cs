/*
 * Wraps a drop-down of actions and a button into one reusable control. A button click raises
 * DoAction with the selected value, unless the selection is the "-" placeholder. Whatever the host
 * does with that value is up to the handler it attaches to DoAction. At PreRender the control's
 * own visibility is copied from the drop-down, so hiding the list also hides the button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BL.BetterControls;
using SYVIVO.BL.Security;
using SYVIVO.BL;

namespace BL.BIZControls
{
    public partial class ActionDropDown : System.Web.UI.UserControl
    {
        /// <summary>
        /// Triggas om någon knapp klickas på
        /// </summary>
        public event DoActionHandler DoAction;

        /// <summary>
        /// Giver användaren tillgång till sin dropdown-lista där kontrollen kan ha sina egna alternativ.
        /// </summary>
        public _DropDownList ActionList
        {
            get { return ddlAction; }
        } 

        public ListItemCollection Items
        {
            get { return ddlAction.Items; }
        }

        public string SelectedValue
        {
            get { return ddlAction.SelectedValue; }
            // Setting a value that is not among the items is passed straight to the drop-down's
            // own SelectedValue setter.
            set { ddlAction.SelectedValue = value; }
        }

        public string Description
        {
            get
            {
                return btnAction.ToolTip;
            }
            set
            {
                // One text feeds two targets: the button tooltip and the drop-down description.
                // The getter reads only the tooltip.
                btnAction.ToolTip = value;
                ddlAction.Description = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs late in the page cycle, so a visibility change made to ddlAction during load or
            // event handling still hides or shows the whole control.
            Visible = ddlAction.Visible;
            base.OnPreRender(e);
        }
         

        protected void btnAction_Click(object sender, EventArgs e)
        {
            if (DoAction != null)
            {
                // "-" is the value used by placeholder entries. Choosing one, or having no
                // subscriber, makes the click do nothing.
                if (ddlAction.SelectedValue != "-")
                {
                    DoAction(this, ddlAction.SelectedValue);
                }
            }
        }
    }
}
