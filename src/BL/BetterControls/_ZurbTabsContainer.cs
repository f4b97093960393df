/*
 * Renders a Zurb tab content area as a ul with class "tabs-content" and registers each visible
 * _ZurbTabItem child with the enclosing _ZurbTab. The parent tab control decides through AddTab
 * which item is marked active.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace BL.BetterControls
{
    [ToolboxData("<{0}:_ZurbTabsContainer runat=server></{0}:_ZurbTabsContainer>")]
    public class _ZurbTabsContainer : Panel
    {
        private _ZurbTab tabControl = null;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Ul; }
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The direct parent is cast to _ZurbTab, so this container must sit immediately inside
            // a _ZurbTab; any other parent type throws here during init.
            tabControl = (_ZurbTab)this.Parent;
            this.Attributes["class"] = "tabs-content";
        }
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            foreach (Control c in this.Controls)
            {
                if (c.Visible)
                {
                    if (c is _ZurbTabItem)
                    {
                        // Hidden children and non-tab controls are skipped; each tab item gets
                        // class "active" when AddTab returns true, and otherwise any class it had
                        // is removed.
                        if (tabControl.AddTab((_ZurbTabItem)c))
                        {
                            ((_ZurbTabItem)c).Attributes["class"] = "active";
                        }
                        else
                        {
                            ((_ZurbTabItem)c).Attributes.Remove("class");
                        }
                    }
                }
            }
        }
    }
}
