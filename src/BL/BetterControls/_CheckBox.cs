/*
 * Extends the ASP.NET checkbox so it renders inside an optional div with a label whose text comes
 * from Description. Its settings live in ViewState, so they survive postbacks. Render writes the
 * div first. It then writes either a "blockCheck" label that encloses the base checkbox and a
 * span, or a separate label placed before or after the checkbox according to LabelAfter. The
 * ToolTip is moved onto the label's title while the base checkbox renders, then restored.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BetterControls
{
  [ToolboxData("<{0}:_CheckBox Description=\"\" DivStyle=\"\"  DivType=\"\" LabelClass=\"\" runat=\"server\"></{0}:_CheckBox>")]
  [DefaultProperty("Text")]
  public class _CheckBox : System.Web.UI.WebControls.CheckBox
  {
    public string DivType
    {
      // Reads "block" when unset or empty. Any other stored value is returned as it is.
      get { return ViewState["DivType"] != null ? (Convert.ToString(ViewState["DivType"]) != "" ? (string)ViewState["DivType"] : "block") : "block"; }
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

    public bool LabelAfter
    {
      get { return ViewState["LabelAfter"] != null ? (bool)ViewState["LabelAfter"] : false; }
      set { ViewState["LabelAfter"] = value; }
    }

    public bool BlockType
    {
      get { return ViewState["BlockType"] != null ? (bool)ViewState["BlockType"] : false; }
      set { ViewState["BlockType"] = value; }
    }

    protected override void Render(HtmlTextWriter writer)
    {
      // When ToolTip is empty it takes Description, and that value stays on the control after
      // rendering.
      if (this.ToolTip == "")
        this.ToolTip = Description;

      // Write a generic DIV container to wrap the checkbox and its label.
      if (DivType.ToLower() != "none")
      {
        writer.Write("<div");
        // DivType never reads as empty, so a class is always written, e.g. class="block" when
        // unset.
        if (DivType != string.Empty) writer.Write(" class=\"" + DivType + "\"");
        if (DivStyle != string.Empty) writer.Write(" style=\"" + DivStyle + "\"");
        writer.Write(">");
      }

      string disabled = "";

      if (this.Enabled == false)
        disabled = "disabled";

      string savedToolTip = this.ToolTip;
      // Clearing ToolTip keeps the base render from emitting its own title, so the tip appears
      // only on the label.
      this.ToolTip = "";

      if (BlockType)
      {
        // When Enabled is false, the word disabled goes into the label tag as a bare attribute.
        writer.Write("<label class=\"blockCheck " + LabelClass + "\" " + disabled + " for=\"" + this.ClientID + "\" title=\"" + savedToolTip + "\">");
        base.Render(writer);
        writer.Write("<span>" + Description + "</span></label>");
      }
      else
      {
        // Render a checkbox with an associated label.
        if (LabelAfter)
        {
          base.Render(writer);
        }

        if (LabelClass != string.Empty)
        {
          writer.Write("<label class=\"" + LabelClass + "\" " + disabled + " for=\"" + this.ClientID + "\" title=\"" + savedToolTip + "\">" + Description + "</label>");
        }
        else
        {
          writer.Write("<label for=\"" + this.ClientID + "\" " + disabled + " title=\"" + savedToolTip + "\">" + Description + "</label>");
        }

        if (!LabelAfter)
        {
          base.Render(writer);
        }
      }

      this.ToolTip = savedToolTip;

      if (DivType.ToLower() != "none") writer.Write("</div>");
    }
  }
}
