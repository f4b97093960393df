/*
 * Builds a tab strip as a dl of dd/a links and tracks the selected tab across postbacks. OnInit
 * must run before AddTab, because it puts the dl first among the children and adds the hidden
 * field that the links' click script writes into. The selected index is kept both in ViewState and
 * in that hidden field: LoadViewState copies it into the field, and OnLoad reads the field back,
 * so a posted value replaces the saved one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

namespace BL.BetterControls
{
    [ToolboxData("<{0}:_ZurbTab runat=server></{0}:_ZurbTab>")]
    [DefaultProperty("Text")]
    public class _ZurbTab : PlaceHolder
    {
        /// <summary>
        /// Holds one dd per tab, so the number of its children is the index of the next tab.
        /// </summary>
        HtmlGenericControl dl = new HtmlGenericControl("dl");
        HiddenField hidden = new HiddenField();

        public int ActiveIndex
        {
            get { return ViewState["ActiveIndex"] != null ? (int)ViewState["ActiveIndex"] : 0; }
            set { ViewState["ActiveIndex"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            hidden.ID = ID + "_tabIndex";
            dl.Attributes["class"] = "tabs";
            Controls.Add(hidden);
            Controls.AddAt(0, dl);
        }

        /// <summary>
        /// This runs before posted data is loaded, so it gives the hidden field the saved index as
        /// a starting value that a posted value then overwrites.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            hidden.Value = ActiveIndex.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // int.Parse throws if the field holds anything other than an integer.
            if (hidden.Value != "")
                ActiveIndex = int.Parse(hidden.Value);
        }

        public bool AddTab(_ZurbTabItem tabItem)
        {
            bool result = false;

            HtmlGenericControl dd = new HtmlGenericControl("dd");
            HtmlGenericControl a = new HtmlGenericControl("a");

            a.InnerText = tabItem.TabText;
            // The link target and ID both drop the last three characters of the item's client ID.
            a.Attributes["href"] = "#" + tabItem.ClientID.Substring(0, tabItem.ClientID.Length - 3);
            a.ID = tabItem.ClientID.Substring(0, tabItem.ClientID.Length - 3);
            // The tab's index is its position before being added; for example, the third tab gets
            // index 2, and clicking it stores 2 in the hidden field.
            a.Attributes["onClick"] = string.Format("$(\"#{0}\").val({1});", hidden.ClientID, dl.Controls.Count);

            // Returns true only for the tab whose index matches ActiveIndex, and that tab alone
            // gets the "active" class.
            if (dl.Controls.Count == ActiveIndex)
            {
                dd.Attributes["class"] = "active";
                result = true;
            }

            dd.Controls.Add(a);
            dl.Controls.Add(dd);

            a.Attributes.Remove("style");

            return result;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

    }
}
