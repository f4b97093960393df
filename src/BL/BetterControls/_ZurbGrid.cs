/*
 * Renders a div whose class attribute is chosen from ZurbGridType just before output. Row yields
 * "row", and Col1 to Col12 yield "one columns" through "twelve columns". The class is overwritten
 * on every render, so any class set through Attributes beforehand is replaced.
 */
using System.Web.UI;

namespace BL.BetterControls
{
  /// <summary>
  /// This class may be using for future features, currently you can get the same functionality using just class="row" by your self
  /// Zurb Grid with full Web Control compability
  /// </summary>
  [ToolboxData("<{0}:_ZurbGrid runat=\"server\"></{0}:_ZurbGrid>")]
  public class _ZurbGrid : System.Web.UI.HtmlControls.HtmlContainerControl
  {
    private _ZurbGridType _zurbGridType;
    private string _class;

    public _ZurbGridType ZurbGridType
    {
      get { return _zurbGridType; }
      set { _zurbGridType = value; }
    }

    public string cssClass
    {
      get { return _class; }
      set { _class = value; }
    }

    public override string TagName
    {
      get
      {
        // A fixed tag name makes the container base write a div around the child content.
        return "div";
      }
    }

    protected override void Render(HtmlTextWriter output)
    {
      // Clearing first means a ZurbGridType value matched by no case renders an empty class
      // attribute rather than a stale one.
      Attributes["class"] = "";

      //set grid
      switch (ZurbGridType)
      {
        case _ZurbGridType.Row:
          Attributes["class"] = "row";
          break;
        case _ZurbGridType.Col1:
          Attributes["class"] = "one columns";
          break;
        case _ZurbGridType.Col2:
          Attributes["class"] = "two columns";
          break;
        // For example, Col3 produces class="three columns".
        case _ZurbGridType.Col3:
          Attributes["class"] = "three columns";
          break;
        case _ZurbGridType.Col4:
          Attributes["class"] = "four columns";
          break;
        case _ZurbGridType.Col5:
          Attributes["class"] = "five columns";
          break;
        case _ZurbGridType.Col6:
          Attributes["class"] = "six columns";
          break;
        case _ZurbGridType.Col7:
          Attributes["class"] = "seven columns";
          break;
        case _ZurbGridType.Col8:
          Attributes["class"] = "eight columns";
          break;
        case _ZurbGridType.Col9:
          Attributes["class"] = "nine columns";
          break;
        case _ZurbGridType.Col10:
          Attributes["class"] = "ten columns";
          break;
        case _ZurbGridType.Col11:
          Attributes["class"] = "eleven columns";
          break;
        case _ZurbGridType.Col12:
          Attributes["class"] = "twelve columns";
          break;
      }

      // The base render writes the div with the class chosen above, plus any other attributes and
      // the inner content.
      base.Render(output);
    }
  }
}
