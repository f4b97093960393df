// Stand-in for the AjaxControlToolkit (not the real library): asks for confirmation before its
// target button posts back.
using System;
using System.Web;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ConfirmButtonExtender : ExtenderControlBase
    {
        public string ConfirmText { get; set; }
        public string DisplayModalPopupID { get; set; }
        public string OnClientCancel { get; set; }
        public bool ConfirmOnFormSubmit { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled || string.IsNullOrEmpty(ConfirmText))
                return;
            IButtonControl button = FindTarget() as IButtonControl;
            if (button == null)
                return;
            string confirm = "if (!confirm('" + HttpUtility.JavaScriptStringEncode(ConfirmText) + "')) return false;";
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
