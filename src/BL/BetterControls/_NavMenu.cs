/*
 * Renders a navigation bar as nested nav, ul and li elements built from a flat list of Navigation
 * nodes, plus a breadcrumb dropdown for the selected node. LoadMenu does the build. It clears the
 * child controls and walks the list once in order, comparing each node's NodeLevel with the
 * previous node's level to choose the list the next li joins, and it keeps lookup tables of items
 * and dropdown lists by node id. The node list, selected id and display settings are kept in
 * ViewState, so OnPreRender can rebuild the tree on a later request when nothing has built it yet.
 * Links for nodes without a URL post back to this control, and RaisePostBackEvent records the
 * selection, raises MenuClick or MenuRootClick, then rebuilds.
 */
#region referenses

using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.HtmlControls;
using DalreRen;

#endregion

namespace BL.BetterControls
{
    /// <summary>
    /// Derives from PlaceHolder, so it writes no wrapper tag of its own. Implementing
    /// IPostBackEventHandler lets the links made by GetPostBackClientHyperlink deliver their
    /// argument ("ROOT" or a node id) to RaisePostBackEvent.
    /// </summary>
    [ToolboxData("<{0}:_NavMenu runat=server></{0}:_NavMenu>")]
    [DefaultProperty("Text")]
    public class _NavMenu : PlaceHolder, IPostBackEventHandler
    {
        #region private vars
        /// <summary>
        /// Level of the previous node while LoadMenu walks the list. It starts at 0, so a first
        /// node at level 0 is taken as the root entry.
        /// </summary>
        private int pNL = 0;
        /// <summary>
        /// Dropdown ul created for each parent node id. Later children of the same parent reuse it
        /// instead of creating a second list. It is rebuilt on every LoadMenu call.
        /// </summary>
        private SortedList<System.Guid, HtmlGenericControl> UlList = null;
        /// <summary>
        /// The li created for each node id. It is looked up by NodeParentId when a child needs a
        /// dropdown under its parent.
        /// </summary>
        private SortedList<System.Guid, HtmlGenericControl> LIList = null;
        #endregion


        #region events

        /// <summary>
        /// Handlers receive the NodeId of the clicked node after SelectedId has already been set to
        /// it.
        /// </summary>
        public delegate void MenuClickHandler(Guid selectedItem);
        public event MenuClickHandler MenuClick;
        /// <summary>
        /// Whether this event has a subscriber when LoadMenu runs decides if the root link posts
        /// back or does nothing. The handler is called with null EventArgs.
        /// </summary>
        public event EventHandler MenuRootClick;

        #endregion

        #region Properties

        /// <summary>
        /// When true, no root heading is placed in the title area. Instead the root becomes a
        /// has-dropdown item in the left list, and level-1 nodes nest under it.
        /// </summary>
        public bool OnlyOneNavTree
        {
            get
            {
                if (ViewState["OnlyOneNavTree"] != null)
                    return (bool)ViewState["OnlyOneNavTree"];
                return false;
            }
            set
            {
                ViewState["OnlyOneNavTree"] = value;
            }
        }

        /// <summary>
        /// Applied only to the root link, and only in OnlyOneNavTree mode.
        /// </summary>
        public string NavTreeIconClass
        {
            get
            {
                if (ViewState["NavTreeIconClass"] != null)
                    return (string)ViewState["NavTreeIconClass"];
                return "";
            }
            set
            {
                ViewState["NavTreeIconClass"] = value;
            }
        }

        /// <summary>
        ///  Root Item
        /// </summary>
        public string RootName
        {
            get
            {
                if (ViewState["RootName"] != null)
                    return (string)ViewState["RootName"];
                return "Start";
            }
            set
            {
                ViewState["RootName"] = value;
            }
        }

        /// <summary>
        /// Text of the label written once above the breadcrumb entries for the selected node's
        /// ancestors.
        /// </summary>
        public string BreadCrumbParentDesc
        {
            get
            {
                if (ViewState["BreadCrumbParentDesc"] != null)
                    return (string)ViewState["BreadCrumbParentDesc"];
                return "Menyval ovanför";
            }
            set
            {
                ViewState["BreadCrumbParentDesc"] = value;
            }
        }

        /// <summary>
        /// Text of the label written once above the breadcrumb entries for the selected node's
        /// direct children.
        /// </summary>
        public string BreadCrumbChildDesc
        {
            get
            {
                if (ViewState["BreadCrumbChildDesc"] != null)
                    return (string)ViewState["BreadCrumbChildDesc"];
                return "Menyval under";
            }
            set
            {
                ViewState["BreadCrumbChildDesc"] = value;
            }
        }

        /// <summary>
        ///  Item data
        /// </summary>
        private List<Navigation> data
        {
            // Null until LoadMenu stores a list. OnPreRender and RaisePostBackEvent rebuild the
            // menu from this stored copy on later requests.
            get
            {
                if (ViewState["data"] != null)
                    return (List<Navigation>)ViewState["data"];
                return null;
            }
            set
            {
                ViewState["data"] = value;
            }
        }

        /// <summary>
        /// Guid.Empty means nothing is selected, which is also the value after a root click.
        /// </summary>
        public Guid SelectedId
        {
            get
            {
                if (ViewState["SelectedId"] != null)
                    return (Guid)ViewState["SelectedId"];
                return Guid.Empty;
            }
            set
            {
                ViewState["SelectedId"] = value;
            }
        }

        /// <summary>
        /// When not empty, URL links get the node id appended under this name. For example,
        /// "page.aspx?x=1" with "nid" becomes "page.aspx?x=1&amp;nid=" followed by the id.
        /// </summary>
        public string AppendNodeIdAsQueryParameter
        {
            get
            {
                if (ViewState["AppendNodeIdAsQueryParameter"] != null)
                    return (string)ViewState["AppendNodeIdAsQueryParameter"];
                return "";
            }
            set
            {
                ViewState["AppendNodeIdAsQueryParameter"] = value;
            }
        }

        /// <summary>
        /// Namn på PlaceHolder som läggs till till höger om menyn. Används för att lägga till en sök funktion.
        /// </summary>
        public string RightMenuPHId
        {
            // Compared with placeholder IDs in AddParsedSubObject and OnPreRender.
            get
            {
                if (ViewState["RightMenuPHId"] != null)
                    return (string)ViewState["RightMenuPHId"];
                return "";
            }
            set
            {
                ViewState["RightMenuPHId"] = value;
            }
        }

        /// <summary>
        /// Vilken typ av förnaligering.
        /// default is toptop_bar
        /// </summary>
        public NavMenuType MenuType
        {
            get
            {
                // LoadMenu gives the nav the class top-bar for TopBar and sub-bar for any other
                // value.
                return ViewState["MenuType"] != null ? (NavMenuType)ViewState["MenuType"] : NavMenuType.TopBar;
            }
            set { ViewState["MenuType"] = value; }
        }

        /// <summary>
        /// Not kept in ViewState. It is set again while the markup is parsed on each request.
        /// </summary>
        private PlaceHolder RightMenuPH { get; set; }
        #endregion


        #region Overridden Methods

        /// <summary>
        /// Render
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        private void RenderEmptyMenu()
        {
            Controls.Clear();

        }

        #endregion

        #region Methods

        /// <summary>
        /// NavigationMenu
        /// </summary>
        /// <param name="navigaionData"></param>
        public void LoadMenu(List<Navigation> navigaionData, Guid selectedId)
        {
            // Clearing first lets a second call in the same request, from a postback handler or
            // OnPreRender, replace the tree instead of duplicating it. pNL is reset because
            // placing each item depends on the level before it.
            Controls.Clear();
            pNL = 0;

            HtmlGenericControl nav = new HtmlGenericControl("nav");
            if (MenuType == NavMenuType.TopBar)
                nav.Attributes["class"] = "top-bar";
            else
                nav.Attributes["class"] = "sub-bar";
            nav.ID = ID + "navmenu";
            Controls.Add(nav);

            // titleArea holds the root heading and the toggle. The section holds the left menu
            // list and the right-hand placeholder.
            HtmlGenericControl titleArea = new HtmlGenericControl("ul");
            nav.Controls.Add(titleArea);

            HtmlGenericControl section = new HtmlGenericControl("section");
            nav.Controls.Add(section);


            // Created outside the branches because it is shared. It may be placed in the title
            // heading or in the OnlyOneNavTree item, and the level-0 root node later takes it
            // over.
            HtmlAnchor rootLink = new HtmlAnchor();

            if (!OnlyOneNavTree)
            {
                HtmlGenericControl nameItem = new HtmlGenericControl("li");
                HtmlGenericControl nameHeading = new HtmlGenericControl("h2");

                nameItem.Attributes["class"] = "name";

                if (MenuRootClick != null)
                {
                    rootLink.HRef = this.Page.ClientScript.GetPostBackClientHyperlink(this, "ROOT");
                    rootLink.Title = "Klicka för att öppna " + RootName;
                }
                else
                {
                    rootLink.HRef = "javascript:void(0)";
                    rootLink.Title = "";
                }

                rootLink.InnerText = RootName;
                nameHeading.Controls.Add(rootLink);
                nameItem.Controls.Add(nameHeading);
                titleArea.Controls.Add(nameItem);
            }

            // The toggle item is added in both modes, even when there is no node data.
            HtmlGenericControl toggleItem = new HtmlGenericControl("li");
            HtmlAnchor toggleLink = new HtmlAnchor();
            toggleItem.Attributes["class"] = "toggle-topbar";
            toggleLink.HRef = "javascript:void(0)";
            toggleItem.Controls.Add(toggleLink);

            titleArea.Controls.Add(toggleItem);


            UlList = new SortedList<Guid, HtmlGenericControl>();
            LIList = new SortedList<Guid, HtmlGenericControl>();

            // Stored before the null check, so a later rebuild uses the same input even when it is
            // null.
            data = navigaionData;
            SelectedId = selectedId;

            if (navigaionData != null && navigaionData.Count > 0)
            {
                string path = "";
                int level = 0;
                // path and level describe the selected node and drive the breadcrumb. If the id is
                // not found in the list, they stay at their start values.
                if (selectedId != Guid.Empty)
                {
                    var currentItem = navigaionData.FirstOrDefault(q => q.NodeId == selectedId);
                    if (currentItem != null)
                    {
                        path = currentItem.NodePath;
                        level = currentItem.NodeLevel ?? 0;
                    }
                }

                // Top-level list of the menu. In normal mode level-1 nodes are added here, and the
                // breadcrumb item is appended to it last.
                HtmlGenericControl ul = new HtmlGenericControl("ul");
                ul.Attributes["class"] = "left";
                section.Controls.Add(ul);

                HtmlGenericControl li = new HtmlGenericControl("li");
                if (OnlyOneNavTree)
                {
                    li.Attributes["class"] = "has-dropdown";

                    if (MenuRootClick != null)
                    {
                        rootLink.HRef = this.Page.ClientScript.GetPostBackClientHyperlink(this, "ROOT");
                        rootLink.Title = "Klicka för att öppna " + RootName;
                    }
                    else
                    {
                        rootLink.HRef = "javascript:void(0)";
                        rootLink.Title = "";
                    }
                    rootLink.InnerText = RootName;
                    rootLink.Attributes["class"] = NavTreeIconClass;
                    li.Controls.Add(rootLink);
                    ul.Controls.Add(li);
                }

                bool addParentLabel = true;
                bool addChildLabel = true;

                HtmlGenericControl breadCrumbItem = new HtmlGenericControl("li");
                breadCrumbItem.Attributes["class"] = "has-dropdown";

                HtmlAnchor breadCrumb = new HtmlAnchor();
                breadCrumb.HRef = "javascript:void(0)";
                breadCrumb.Attributes["class"] = "foundicon-location";

                HtmlGenericControl breadCrumbPathList = new HtmlGenericControl("ul");
                breadCrumbPathList.Attributes["class"] = "dropdown";

                breadCrumbItem.Controls.Add(breadCrumb);
                breadCrumbItem.Controls.Add(breadCrumbPathList);

                breadCrumb.InnerText = RootName;
                // Deep selections shorten the breadcrumb. For a selected node at level 4, the text
                // starts as RootName\... and later gets only the level-3 ancestor and the node
                // itself.
                if (level > 2)
                {
                    breadCrumb.InnerText = RootName + @"\...";
                }

                // The list the current node is added to. It carries over between iterations, so a
                // node at the same level as the previous one joins the same list.
                HtmlGenericControl newUL = new HtmlGenericControl("ul");


                int count = 0;
                // Placement expects a depth-first order in which every node follows its parent,
                // because nesting is looked up by NodeParentId in LIList and UlList.
                foreach (var e in navigaionData)
                {
                    count++;
                    int cl;
                    // A null NodeLevel counts as level 0.
                    if (e.NodeLevel == null) cl = 0; else cl = (int)e.NodeLevel;
                    // Level 0 following level 0 (including the very first item when it is level 0)
                    // is treated as the root entry: no new list item is made, and the root anchor
                    // rootLink is reused for it further down.
                    if (cl == 0 && pNL == 0)
                    {
                    }
                    else
                    {
                        // Going deeper. For A (level 1), then B (level 2, parent A), then C (level
                        // 2): A goes into ul, B creates a dropdown inside A's li, and C reuses
                        // that dropdown because its level equals pNL.
                        if (cl > pNL)
                        {
                            if (cl == 1 && !OnlyOneNavTree)
                            {
                                newUL = ul;
                            }
                            else
                            {
                                // The parent already has a dropdown from an earlier child.
                                if (UlList.ContainsKey(e.NodeParentId.Value))
                                {
                                    newUL = UlList[e.NodeParentId.Value];
                                }
                                else
                                {
                                    // First child of this parent: its li is marked has-dropdown
                                    // and gets a new dropdown list, which is registered for later
                                    // siblings.
                                    var parentItem = LIList[e.NodeParentId.Value];
                                    parentItem.Attributes["class"] = "has-dropdown";

                                    newUL = new HtmlGenericControl("ul");
                                    newUL.Attributes["class"] = "dropdown";

                                    parentItem.Controls.Add(newUL);
                                    UlList.Add(e.NodeParentId.Value, newUL);
                                }
                            }
                        }
                        else
                        {
                            // Same level as the previous node, so newUL is kept unchanged.
                            if (cl == pNL) { }
                            else
                            {
                                if (cl < pNL)
                                {
                                    // Climbing back up. Level 0 and, in normal mode, level 1 go
                                    // back to the top-level list.
                                    if (cl == 0)
                                    {
                                        newUL = ul;
                                    }
                                    else
                                    {
                                        if (cl == 1 && !OnlyOneNavTree)
                                        {
                                            newUL = ul;
                                        }
                                        else
                                        {
                                            // In depth-first order the deeper node just before
                                            // this one descends from an earlier sibling, so this
                                            // parent's dropdown already exists in UlList.
                                            newUL = UlList[e.NodeParentId.Value];
                                        }
                                    }
                                }
                            }
                        }
                    }


                    var nodeItem = new HtmlGenericControl("li");
                    HtmlAnchor nodeLink = new HtmlAnchor();

                    // Nodes without NodeNavUrl get a postback link carrying their id. The others
                    // link to their URL, optionally with the id appended.
                    string href = "";
                    if (string.IsNullOrEmpty(e.NodeNavUrl))
                    {
                        href = this.Page.ClientScript.GetPostBackClientHyperlink(this, e.NodeId.ToString());
                    }
                    else
                    {
                        if (AppendNodeIdAsQueryParameter != "")
                        {
                            string sep = e.NodeNavUrl.Contains('?') ? "&" : "?";
                            sep = sep + AppendNodeIdAsQueryParameter + "=" + e.NodeId.ToString();
                            href = e.NodeNavUrl + sep;
                        }
                        else
                        {
                            href = e.NodeNavUrl;
                        }
                    }


                    if (cl == 0 && pNL == 0)
                    {
                        // The root entry takes over rootLink, so its HRef becomes this node's URL
                        // or postback. The breadcrumb entry below copies rootLink.HRef, which is
                        // why it is filled in only after this assignment.
                        nodeLink = rootLink;

                        nodeLink.Title = "Klicka för att öppna " + RootName;
                        nodeLink.HRef = href;
                        // In OnlyOneNavTree mode the li holding rootLink is registered under the
                        // root's NodeId, so level-1 nodes build their dropdown under it. In normal
                        // mode the root node is not placed in any list.
                        if (OnlyOneNavTree)
                        {
                            nodeItem = li;
                            LIList.Add(e.NodeId, nodeItem);

                        }
                    }
                    else
                    {
                        // A normal node gets its own li in the chosen list and is registered so
                        // its children can find it.
                        nodeLink.HRef = href;
                        nodeLink.InnerText = e.NodeName;
                        nodeLink.Title = "Klicka för att öppna " + e.NodeName;
                        nodeItem.Controls.Add(nodeLink);

                        newUL.Controls.Add(nodeItem);
                        LIList.Add(e.NodeId, nodeItem);
                    }


                    // Builds the breadcrumb dropdown. The root node always appears first under the
                    // parent label.
                    if (cl == 0 && pNL == 0)
                    {
                        HtmlGenericControl bli;

                        // addParentLabel and addChildLabel make sure the "parent" and "child" label
                        // headings are each written only once, before the first breadcrumb entry
                        // of their kind.
                        if (addParentLabel)
                        {
                            bli = new HtmlGenericControl("li");

                            var label = new HtmlGenericControl("label");
                            label.InnerText = BreadCrumbParentDesc;
                            bli.Controls.Add(label);
                            breadCrumbPathList.Controls.Add(bli);

                            addParentLabel = false;
                        }

                        bli = new HtmlGenericControl("li");

                        HtmlAnchor bao = new HtmlAnchor();
                        bao.HRef = rootLink.HRef;
                        bao.InnerText = RootName;
                        bao.Title = "Klicka för att öppna " + RootName;

                        bli.Controls.Add(bao);
                        breadCrumbPathList.Controls.Add(bli);
                    }
                    else
                    {
                        // The selected node is always appended to the breadcrumb text but gets no
                        // entry in the dropdown.
                        if (e.NodeId == selectedId)
                        {
                            breadCrumb.InnerText = breadCrumb.InnerText + @"\" + e.NodeName;
                        }
                        else
                        {
                            // An ancestor is found by its NodePath occurring inside the selected
                            // node's path. It always gets a dropdown entry, but is added to the
                            // text only under the level rules below.
                            if (path.Contains(e.NodePath))
                            {

                                if (level <= 2)
                                {
                                    breadCrumb.InnerText = breadCrumb.InnerText + @"\" + e.NodeName;
                                }
                                else
                                {
                                    // For a selected level of 4, only nodes at level 4 or 3 are
                                    // appended. With the root, this gives RootName\...\C\D.
                                    if ((e.NodeLevel == level) || (e.NodeLevel == (level - 1)))
                                    {
                                        breadCrumb.InnerText = breadCrumb.InnerText + @"\" + e.NodeName;
                                    }
                                }

                                HtmlGenericControl bli;
                                if (addParentLabel)
                                {
                                    bli = new HtmlGenericControl("li");

                                    var label = new HtmlGenericControl("label");
                                    label.InnerText = BreadCrumbParentDesc;
                                    bli.Controls.Add(label);
                                    breadCrumbPathList.Controls.Add(bli);

                                    addParentLabel = false;
                                }

                                bli = new HtmlGenericControl("li");
                                HtmlAnchor bao = new HtmlAnchor();
                                bao.HRef = href;
                                bao.InnerText = e.NodeName;
                                bao.Title = "Klicka för att öppna " + e.NodeName;

                                bli.Controls.Add(bao);
                                breadCrumbPathList.Controls.Add(bli);
                            }
                            else
                            {
                                // A direct child is one level deeper than the selected node, and
                                // its NodePath contains the selected path.
                                if ((e.NodeLevel == (level + 1)) && e.NodePath.Contains(path))
                                {
                                    HtmlGenericControl bli;
                                    if (addChildLabel)
                                    {
                                        bli = new HtmlGenericControl("li");

                                        var label = new HtmlGenericControl("label");
                                        label.InnerText = BreadCrumbChildDesc;
                                        bli.Controls.Add(label);
                                        breadCrumbPathList.Controls.Add(bli);

                                        addChildLabel = false;
                                    }

                                    bli = new HtmlGenericControl("li");
                                    HtmlAnchor bao = new HtmlAnchor();
                                    bao.HRef = href;
                                    bao.InnerText = e.NodeName;
                                    bao.Title = "Klicka för att öppna " + e.NodeName;

                                    bli.Controls.Add(bao);
                                    breadCrumbPathList.Controls.Add(bli);
                                }
                            }
                        }
                    }

                    // Must run last in the loop body, since both the placement and the root tests
                    // above compare against the previous level.
                    pNL = cl;

                }
                // Added after all nodes, so the breadcrumb dropdown is the last item of the left
                // list.
                ul.Controls.Add(breadCrumbItem);
            }

            // The right-hand placeholder goes after the left list inside the section, including
            // when there is no node data.
            if (RightMenuPH != null)
            {
                section.Controls.Add(RightMenuPH);
            }
        }



        /// <summary>
        /// A visible placeholder whose ID equals RightMenuPHId is remembered, so LoadMenu can move
        /// it into the nav's section. Other parsed content is added as usual.
        /// </summary>
        protected override void AddParsedSubObject(object obj)
        {
            base.AddParsedSubObject(obj);
            var placeHolder = obj as PlaceHolder;
            if (placeHolder != null)
            {
                if (placeHolder.ID == RightMenuPHId)
                {
                    {
                        if (placeHolder.Visible)
                        {
                            RightMenuPH = placeHolder;
                            base.AddParsedSubObject(RightMenuPH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RenderChildren and RenderControl keep the base behavior. The output is whatever control
        /// tree LoadMenu last built.
        /// </summary>
        protected override void RenderChildren(HtmlTextWriter writer)
        {
            base.RenderChildren(writer);
        }

        public override void RenderControl(HtmlTextWriter writer)
        {
            base.RenderControl(writer);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // try to update if page loaded
            bool rebuild = false;
            // The menu is rebuilt only when the control holds nothing, or holds just the
            // right-hand placeholder and the markup's literal text around it, i.e. LoadMenu has
            // not run this request. This avoids discarding a tree already built, for example by a
            // postback event.
            if (this.Controls.Count == 0) rebuild = true;
            if (this.Controls.Cast<Control>().All(c => c is LiteralControl || c.ID == RightMenuPHId)) rebuild = true;

            // With stored data the full menu is rebuilt. Without data but with a right-hand
            // placeholder, an empty nav shell is built so the placeholder still sits inside the
            // section.
            if (rebuild && data != null)
            {
                LoadMenu(data, SelectedId);
            }
            else if (rebuild && data == null && RightMenuPH != null)
            {
                LoadMenu(data, SelectedId);
            }

            base.OnPreRender(e);
        }
        #endregion


        /// <summary>
        /// Called by ASP.NET with the argument given to GetPostBackClientHyperlink: "ROOT" from the
        /// root link, or a node id from a node link without a URL.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == "ROOT")
            {
                SelectedId = Guid.Empty;

                if (MenuRootClick != null)
                {
                    MenuRootClick(this, null);
                }
                // Rebuilding after the handler runs makes the new selection, and any property a
                // handler changed, show in this response. Because the control is then no longer
                // empty, OnPreRender does not rebuild again.
                LoadMenu(data, System.Guid.Empty);
            }
            else
            {
                // Any argument other than ROOT must be a Guid string, otherwise Guid.Parse throws
                // FormatException.
                SelectedId = Guid.Parse(eventArgument);

                if (MenuClick != null)
                {
                    MenuClick(SelectedId);
                }
                LoadMenu(data, SelectedId);
            }
        }

    }
}
