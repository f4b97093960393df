/*
 * Renders a radio button with an optional wrapper div and a label in front of it, and keeps every
 * setting in ViewState so the settings survive postbacks. Render writes the div, then a label
 * built from Description and ToolTip, then the base input. Unless AddSpanTag is set, the base
 * output is captured first and any span wrapper is stripped, so the class and title end up on the
 * input itself. UniqueID can be replaced so that buttons in separate naming containers share one
 * group name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace BL.BetterControls
{
    [
    AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand,
        Level = AspNetHostingPermissionLevel.Minimal),
    DefaultProperty("Text"),
    ToolboxData("<{0}:_RadioButton Description=\"\" DivStyle=\"\"  DivType=\"\" LabelClass=\"\" runat=\"server\"></{0}:_RadioButton>")
    ]

    public class _RadioButton : RadioButton
    {
        public string DivType
        {
            // An unset value and an empty value both give "none", which suppresses the wrapper
            // div; any other value is written as the div's class.
            get { return ViewState["DivType"] != null ? ((string)ViewState["DivType"]) != "" ? (string)ViewState["DivType"] : "none" : "none"; }
            set { ViewState["DivType"] = value; }
        }

        public string DivStyle
        {
            get { return ViewState["DivStyle"] != null ? (string)ViewState["DivStyle"] : ""; }
            set { ViewState["DivStyle"] = value; }
        }

        public string LabelClass
        {
            get { return ViewState["LabelClass"] != null ? (string)ViewState["LabelClass"] : ""; }
            set { ViewState["LabelClass"] = value; }
        }

        public string Description
        {
            get { return ViewState["Description"] != null ? (string)ViewState["Description"] : ""; }
            set { ViewState["Description"] = value; }
        }

        /// <summary>
        /// When true and GroupName is set, UniqueID becomes a name shared across naming containers
        /// instead of the normal per-container one.
        /// </summary>
        public bool KeepGroupName
        {
            get { return ViewState["KeepGroupName"] != null ? (bool)ViewState["KeepGroupName"] : false; }
            set { ViewState["KeepGroupName"] = value; }
        }

        /// <summary>
        /// When true, the base rendering is written unchanged, including any span wrapper.
        /// </summary>
        public bool AddSpanTag
        {
            get { return ViewState["AddSpanTag"] != null ? (bool)ViewState["AddSpanTag"] : false; }
            set { ViewState["AddSpanTag"] = value; }
        }

        public override string UniqueID
        {
            get {
                string id = base.UniqueID;
                // With KeepGroupName, the name becomes the parent's naming path with its last
                // segment replaced by GroupName, so buttons in different containers form one
                // group; "a$b$c" with GroupName "g" gives "a$b$g", and "a" gives "g".
                if (KeepGroupName && GroupName != "" && Parent != null)
                {
                    id = Parent.UniqueID;
                    id = id.Substring(0, id.LastIndexOf('$') + 1);
                    id = id + GroupName;
                }
                return id;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // An empty ToolTip falls back to Description, so Description also becomes the hover
            // text of the label and the input.
            if (this.ToolTip == "") this.ToolTip = Description;



            if (DivType.ToLower() != "none")
            {
                writer.Write("<div");
                if (DivType != string.Empty) writer.Write(" class=\"" + DivType + "\"");
                if (DivStyle != string.Empty) writer.Write(" style=\"" + DivStyle + "\"");
                writer.Write(">");
            }

            // LabelClass "none" leaves out the label, and an empty LabelClass writes a label with
            // no class. The label targets the input through ClientID and gets a bare disabled
            // attribute when Enabled is false.
            if (LabelClass.ToLower() != "none")
            {
                string strDisabled = "";
                if (!Enabled) strDisabled = "disabled";

                if (LabelClass != string.Empty)
                    writer.Write("<label class=\"" + LabelClass + "\" " + strDisabled + " for=\"" + this.ClientID + "\" title=\"" + this.ToolTip + "\">" + Description + "</label>");
                else
                    writer.Write("<label for=\"" + this.ClientID + "\" " + strDisabled + " title=\"" + this.ToolTip + "\">" + Description + "</label>");
            }

            // Contains is a substring test, so a class such as "radioButtonLarge" already counts
            // and nothing is appended.
            if (!CssClass.Contains("radioButton"))
            {
                if (CssClass.Length > 0)
                    CssClass = CssClass + " radioButton";
                else
                    CssClass = "radioButton";
            }




            if (AddSpanTag)
            {
                //always add span tag when rendering checkbox if set this way
                base.Render(writer);
            }
            else
            {
                
                //See if "Span" tag will be added in standard rendering of checkbox
                using (System.IO.StringWriter sw = new System.IO.StringWriter())
                using (HtmlTextWriter w = new HtmlTextWriter(sw))
                {
                    base.Render(w);
                    w.Close();
                    string output = sw.GetStringBuilder().ToString();

                    // If the buffered base output has a span, only the text from "<input" up to
                    // the first "/>" after it is kept, with class and title appended; anything the
                    // base wrote after the input, such as a label for Text, is dropped. For
                    // example '<span class="radioButton"><input id="r" type="radio" /></span>'
                    // becomes '<input id="r" type="radio"  class="radioButton"/>'.
                    if (output.Contains("<span"))
                    {
                        //Remove span tag and add Checkboxes fields as well, without span
                        int x = output.IndexOf("<input");
                        int y = output.IndexOf("/>", x);

                        string input = output.Substring(x, y - x);

                        if (CssClass != "") input += " class=\"" + CssClass + "\"";
                        if (ToolTip != "") input += " title=\"" + ToolTip + "\"";

                        output = input + "/>";
                    }

                    writer.Write(output);
                }
            }
            // Closes the div opened above, under the same DivType test.
            if (DivType.ToLower() != "none") writer.Write("</div>");
            

        }
    }
}
