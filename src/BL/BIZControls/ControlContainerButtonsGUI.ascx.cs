/*
 * A strip of OK, Do, delete and cancel buttons for an edit form that turns each click into one
 * ActionType raised through the ButtonsClick event. The host subscribes to the event, chooses
 * which buttons appear with ShowButtons, and sets their validation groups with SetValGroupPrefix.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BL.BIZControls
{
    public partial class ControlContainerButtonsGUI : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

                
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        /// <summary>
        /// Private delegate behind ButtonsClick. The explicit add and remove accessors combine
        /// handlers into it, and it stays null until someone subscribes.
        /// </summary>
        ButtonsHandler buttonsClick;

        public event ButtonsHandler ButtonsClick
        {
            add { buttonsClick += value; }
            remove { buttonsClick -= value; }
        }

        /// <summary>
        /// Each button gets the prefix plus a suffix. btnOK and btnDo share the _SAVE group and so
        /// run the same validators, while delete and cancel each have a group of their own. With
        /// prefix "EMP", OK validates "EMP_SAVE".
        /// </summary>
        public void SetValGroupPrefix(string prefix)
        {

            btnCancel.ValidationGroup = prefix + "_CLOSE";
            btnDelClose.ValidationGroup = prefix + "_DELETE";
            btnDo.ValidationGroup = prefix + "_SAVE";
            btnOK.ValidationGroup = prefix + "_SAVE";
            
        }
        
        public void ShowButtons(bool OK, bool Cancel, bool DO, bool Delete)
        {
            // When all four flags are false, the whole control is hidden as well as each button.
            if (OK || Cancel || DO || Delete) { this.Visible = true; } else { this.Visible = false; }
            btnOK.Visible = OK; btnCancel.Visible = Cancel; btnDo.Visible = DO; btnDelClose.Visible = Delete;

        }

        protected void btnDelClose_Command(object sender, CommandEventArgs e)
        {
            // Each click handler checks for subscribers before raising the event. btnOK maps to
            // SaveClose and btnDo to Save, so the host can tell the two apart.
            if (buttonsClick != null) buttonsClick(this, ActionType.Delete);
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
            if (buttonsClick != null) buttonsClick(this, ActionType.SaveClose);
        }

        protected void btnDo_Click(object sender, EventArgs e)
        {
            if (buttonsClick != null) buttonsClick(this, ActionType.Save);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            if (buttonsClick != null) buttonsClick(this, ActionType.Cancel);
        }
    } 

    
}
