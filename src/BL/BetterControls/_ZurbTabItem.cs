using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BetterControls
{
    /// <summary>
    /// BetterControl that renders a tab item as a list item
    /// </summary>
    [ToolboxData("<{0}:_ZurbTabItem TabText=\"\" runat=server></{0}:_ZurbTabItem>")]
    public class _ZurbTabItem : Panel
    {
        /// <summary>
        /// The text shown on the tab
        /// </summary>
        public string TabText
        {
            get
            {
                // An unset tab text reads as an empty string, never null.
                return (ViewState["TabText"] != null ? (string)ViewState["TabText"] : "");
            }
            set
            {
                ViewState["TabText"] = value;
            }
        }

        /// <summary>
        /// HtmlTextWriterTag of the control
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Li;
            }
        }
    }
}
