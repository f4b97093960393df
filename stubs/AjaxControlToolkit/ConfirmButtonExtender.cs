// Stand-in for the AjaxControlToolkit (not the real library): asks for confirmation before its
// target button posts back, with the browser's confirm box or, given DisplayModalPopupID, with that
// ModalPopupExtender's panel, whose OK control lets the target post back and whose cancel control
// hides the panel.
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText { get; set; }
        public string DisplayModalPopupID { get; set; }
        /// <summary>
        /// OnClientCancel is never run in this stub, unlike the toolkit, which calls that script
        /// when the user cancels.
        /// </summary>
        public string OnClientCancel { get; set; }
        /// <summary>
        /// This stub ignores ConfirmOnFormSubmit; in the toolkit it delays the confirmation until
        /// the form submits, after client validation.
        /// </summary>
        public bool ConfirmOnFormSubmit { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ModalPopupExtender popup = FindNear(DisplayModalPopupID) as ModalPopupExtender;
            if (!Enabled || (string.IsNullOrEmpty(ConfirmText) && popup == null))
                return;
            IButtonControl button = FindTarget() as IButtonControl;
            if (button == null)
                return;
            string confirm = "if (!confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmText) + "')) return false;";
            if (popup != null)
                confirm = "if (!this.confirmed) { var t = this, p = document.getElementById('" + popup.FindNear(popup.PopupControlID).ClientID + "'); p.style.display = 'block';"
                    + " document.getElementById('" + popup.FindNear(popup.OkControlID).ClientID + "').onclick = function () { p.style.display = 'none'; t.confirmed = true; t.click(); return false; };"
                    + " document.getElementById('" + popup.FindNear(popup.CancelControlID).ClientID + "').onclick = function () { p.style.display = 'none'; return false; };"
                    + " return false; } this.confirmed = false;";
            string click = null;
            if (button is Button) click = ((Button)button).OnClientClick;
            else if (button is LinkButton) click = ((LinkButton)button).OnClientClick;
            else if (button is ImageButton) click = ((ImageButton)button).OnClientClick;
            if (click != null && click.StartsWith(confirm))
                return;
            click = confirm + click;
            if (button is Button) ((Button)button).OnClientClick = click;
            else if (button is LinkButton) ((LinkButton)button).OnClientClick = click;
            else if (button is ImageButton) ((ImageButton)button).OnClientClick = click;
        }
    }
}
