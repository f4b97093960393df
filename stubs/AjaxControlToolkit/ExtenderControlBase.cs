// Stand-in for the AjaxControlToolkit (not the real library): the common part of the extenders.
// An extender names the control it works on and renders nothing itself.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? ""; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string BehaviorID { get; set; }

        public string DynamicServicePath { get; set; }

        public bool Enabled { get; set; } = true;

        protected Control FindTarget()
        {
            return FindNear(TargetControlID);
        }

        // Looks for the control in this control's naming container and then in the ones around it,
        // so a target given from a host control's tag is found as well.
        internal Control FindNear(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            for (Control c = NamingContainer; c != null; c = c.NamingContainer)
            {
                Control target = c.FindControl(id);
                if (target != null)
                    return target;
            }
            return null;
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }
}
