/*
 * Extends the drop-down list so that it renders, in order, an optional wrapping div, an optional
 * label tied to the list by its client ID, the list through RenderList, and the closing div. Every
 * setting is stored in ViewState so that it survives postbacks, and each getter supplies a default
 * when nothing was stored. Before any markup is written, item texts may be shortened and an empty
 * tooltip is taken from the description.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BetterControls
{
    [ToolboxData("<{0}:_DropDownList Description=\"\" DivStyle=\"\"  DivType=\"\" LabelClass=\"\" runat=\"server\"></{0}:_DropDownList>")]
    public partial class _DropDownList : DropDownList
    {
        /// <summary>
        /// CSS class of the wrapping div, "none" for no div
        /// </summary>
        public string DivType
        {
            // Both null and an empty string come back as "none", so the div is left out unless a
            // class is set; a class of "none" in any letter case also suppresses it.
            get { return ViewState["DivType"] != null ? (string)ViewState["DivType"] != "" ? (string)ViewState["DivType"] : "none" : "none"; }
            set { ViewState["DivType"] = value; }
        }

        /// <summary>
        /// Inline style of the wrapping div
        /// </summary>
        public string DivStyle
        {
            get { return ViewState["DivStyle"] != null ? (string)ViewState["DivStyle"] : ""; }
            set { ViewState["DivStyle"] = value; }
        }

        /// <summary>
        /// CSS class of the label
        /// </summary>
        public string LabelClass
        {
            get { return ViewState["LabelClass"] != null ? (string)ViewState["LabelClass"] : ""; }
            set { ViewState["LabelClass"] = value; }
        }

        /// <summary>
        /// Label text
        /// </summary>
        public string Description
        {
            get { return ViewState["Description"] != null ? (string)ViewState["Description"] : ""; }
            set { ViewState["Description"] = value; }
        }

        /// <summary>
        /// Maximum length of item texts, 0 for no limit
        /// </summary>
        public int TextLength
        {
            // Stored as a boxed int, so the ViewState entry must hold an int for the cast to
            // succeed.
            get { return ViewState["TextLength"] != null ? (int)ViewState["TextLength"] : 0; }
            set { ViewState["TextLength"] = value; }
        }

        /// <summary>
        /// Whether the label is rendered
        /// </summary>
        public bool ShowLabel
        {
            get { return ViewState["ShowLabel"] != null ? (bool)ViewState["ShowLabel"] : true; }
            set { ViewState["ShowLabel"] = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // This changes each item's Text itself, not just the output; with TextLength 5,
            // "Category" becomes "Categ...", and texts of 5 characters or fewer stay as they are.
            if (TextLength > 0)
            {
                foreach (ListItem item in Items)
                {
                    item.Text = item.Text.Length > TextLength ? item.Text.Substring(0, TextLength) + "..." : item.Text;
                }
            }

            // An empty tooltip is filled from Description, so the label's title below repeats the
            // label text.
            if (ToolTip == "")
                ToolTip = Description;

            if (DivType.ToLower() != "none")
            {
                writer.Write("<div");
                if (DivType != string.Empty) writer.Write(" class=\"" + DivType + "\"");
                if (DivStyle != string.Empty) writer.Write(" style=\"" + DivStyle + "\"");
                writer.Write(">");
            }

            // When the control is disabled, the bare word "disabled" is written as an attribute of
            // the label.
            string disabledText = "";
            if (!Enabled)
                disabledText = "disabled";

            if (ShowLabel)
            {
                if (LabelClass != string.Empty)
                    writer.Write("<label class=\"" + LabelClass + "\" " + disabledText + " for=\"" + this.ClientID + "\" title=\"" + ToolTip + "\">" + Description + "</label>");
                else
                    writer.Write("<label for=\"" + this.ClientID + "\" " + disabledText + " title=\"" + ToolTip + "\">" + Description + "</label>");
            }

            // The list markup goes between the label and the closing div, so the label always
            // comes before the list.
            RenderList(writer);
            if (DivType.ToLower() != "none")
                writer.Write("</div>");
        }
    }
}
