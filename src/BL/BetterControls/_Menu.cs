/*
 * Renders a hierarchical menu as nested div, ul, li and anchor elements built from a flat list of
 * _MenuData nodes kept in ViewState. One of the public LoadMenu overloads must run first: it
 * stores the nodes and root and resolves which node is selected. Render then rebuilds the control
 * tree from that state on every request. Each node links either to its own URL or to a postback
 * whose argument is the node's path. RaisePostBackEvent takes that path as the new selection,
 * refreshes the selection fields, raises Click and rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.HtmlControls;



namespace BL.BetterControls
{
    [ToolboxData("<{0}:_Menu runat=server></{0}:_Menu>")]
    [DefaultProperty("Text")]
    public class _Menu : WebControl, IPostBackEventHandler
    {
        public delegate void MenuClick(object sender, EventArgs e);
        /// <summary>
        /// Raised from RaisePostBackEvent after the selection fields already hold the clicked node,
        /// so handlers can read SelectedId or SelectedName.
        /// </summary>
        public event MenuClick Click;

        /// <summary>
        /// Null until a LoadMenu overload stores a list; SetSelectedProperties and the private
        /// LoadMenu enumerate it, so they throw if it was never set.
        /// </summary>
        private List<_MenuData> MenuData
        {
            set { ViewState["MenuData"] = value; }
            get { return ViewState["MenuData"] != null ? (List<_MenuData>)ViewState["MenuData"] : null; }
        }


        /// <summary>
        /// An empty value makes SetSelectedProperties pick the first node in the list.
        /// </summary>
        public string SelectedPath
        {
            set { ViewState["SelectedPath"] = value; }
            get { return ViewState["SelectedPath"] != null ? (string)ViewState["SelectedPath"] : ""; }
        }

        /// <summary>
        /// Used only to add the "parent" class to the selected node's parent item.
        /// </summary>
        private Guid? SelectedParentId
        {
            set { ViewState["SelectedParentId"] = value; }
            get { return ViewState["SelectedParentId"] != null ? (Guid?)ViewState["SelectedParentId"] : null; }
        }

        public Guid SelectedId
        {
            set { ViewState["SelectedId"] = value; }
            get { return ViewState["SelectedId"] != null ? (Guid)ViewState["SelectedId"] : Guid.Empty; }
        }


        /// <summary>
        /// Set only through the LoadMenu overloads; consulted only when StartLevel is 0 or less,
        /// where a null value selects the nodes that have no parent.
        /// </summary>
        public Guid? RootId
        {
            get { return ViewState["RootId"] != null ? (Guid?)ViewState["RootId"] : null; }
        }

        public string SelectedName
        {
            set { ViewState["SelectedName"] = value; }
            get { return ViewState["SelectedName"] != null ? (string)ViewState["SelectedName"] : ""; }
        }

        /// <summary>
        /// Defaults to 1; any positive value makes the top items all nodes at that level and adds
        /// the "noroots" class to the wrapper.
        /// </summary>
        public int StartLevel
        {
            get { return ViewState["StartLevel"] != null ? (int)ViewState["StartLevel"] : 1; }
            set { ViewState["StartLevel"] = value; }
        }

        /// <summary>
        /// Defaults to 4; bounds the "indent" class and which parent-less nodes may be pulled under
        /// an item.
        /// </summary>
        public int HideAfterLevel
        {
            get { return ViewState["HideAfterLevel"] != null ? (int)ViewState["HideAfterLevel"] : 4; }
            set { ViewState["HideAfterLevel"] = value; }
        }

        /// <summary>
        /// When true, every link posts back, even for nodes that have a NavUrl.
        /// </summary>
        public bool ActAsSelectMenu
        {
            set
            {
                ViewState["ActAsSelectMenu"] = value;
            }
            get
            {
                return ViewState["ActAsSelectMenu"] != null ? (bool)ViewState["ActAsSelectMenu"] : false;
            }
        }

        public List<_MenuData> GetMenuData()
        {
            return MenuData;
        }


        public void LoadMenu(List<_MenuData> menuData)
        {
            LoadMenu(menuData, "", null);
        }

        public void LoadMenu(List<_MenuData> menuData, string selectedPath)
        {
            LoadMenu(menuData, selectedPath, null);
        }

        public void LoadMenu(List<_MenuData> menuData, Guid? rootId)
        {
            LoadMenu(menuData, "", rootId);
        }

        /// <summary>
        /// If the path matches no node, SelectedPath keeps the given value while the other
        /// selection fields keep their earlier values.
        /// </summary>
        public void LoadMenu(List<_MenuData> menuData, string selectedPath, Guid? rootId)
        {
            MenuData = menuData;
            SelectedPath = selectedPath;
            ViewState["RootId"] = rootId;
            SetSelectedProperties();
        }

        /// <summary>
        /// Unlike the path overload, an unknown id leaves all selection fields unchanged,
        /// SelectedPath included, and never falls back to the first node.
        /// </summary>
        public void LoadMenu(List<_MenuData> menuData, Guid selectedId, Guid? rootId)
        {
            ViewState["RootId"] = rootId;
            MenuData = menuData;


            _MenuData selectedData = MenuData.FirstOrDefault(q => q.NodeId == selectedId);
            if (selectedData != null)
            {
                SelectedPath = selectedData.NodePath;
                SelectedId = selectedData.NodeId;
                SelectedParentId = selectedData.NodeParentId;
                SelectedName = selectedData.NodeName;
            }
        }

        /// <summary>
        /// Resolves SelectedPath to a node and copies its path, id, parent id and name into
        /// ViewState; nothing changes when no node matches.
        /// </summary>
        private void SetSelectedProperties()
        {
            _MenuData selectedData = null;
            if (String.IsNullOrEmpty(SelectedPath))
                selectedData = MenuData.FirstOrDefault();
            else
                selectedData = MenuData.FirstOrDefault(q => q.NodePath == SelectedPath);

            if (selectedData != null)
            {
                SelectedPath = selectedData.NodePath;
                SelectedId = selectedData.NodeId;
                SelectedParentId = selectedData.NodeParentId;
                SelectedName = selectedData.NodeName;
            }
        }



        /// <summary>
        /// Called from both RaisePostBackEvent and Render, so Clear keeps a second build from
        /// duplicating the tree.
        /// </summary>
        private void LoadMenu()
        {
            Controls.Clear();

            HtmlGenericControl div = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            if (StartLevel > 0)
            {
                div.Attributes.Add("class", "menu noroots");
            }
            else
            {
                div.Attributes.Add("class", "menu");
            }

            HtmlGenericControl ul = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");
            ul.ID = "menu";
            
            // With StartLevel 2 the top items are all level-2 nodes whatever their parent; with
            // StartLevel 0 they are RootId's children.
            if (StartLevel > 0)
            {
                foreach (var item in MenuData.Where(q => q.NodeLevel == StartLevel))
                {
                    // The outer ul is passed so a selected top item can mark it with "parent".
                    ul.Controls.Add(PopulateMenuItems(item, item.NodeId, ul, null, null));
                }
            }
            else
            {
                foreach (var item in MenuData.Where(q => q.NodeParentId == RootId))
                {
                    ul.Controls.Add(PopulateMenuItems(item, item.NodeId, ul, null, null));
                }
            }

            

            div.Controls.Add(ul);
            Controls.Add(div);
        }

        /// <summary>
        /// Builds one li for a node and recurses into the nodes chosen as its children, returning
        /// the finished li for the caller to attach.
        /// </summary>
        private HtmlGenericControl PopulateMenuItems(_MenuData data, Guid? parentId, HtmlGenericControl parentUL, HtmlGenericControl parentDIV, HtmlGenericControl parentLI)
        {
            HtmlGenericControl li = new System.Web.UI.HtmlControls.HtmlGenericControl("li");
            HtmlGenericControl div = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            HtmlAnchor link = new System.Web.UI.HtmlControls.HtmlAnchor();

            HtmlGenericControl ul = new System.Web.UI.HtmlControls.HtmlGenericControl("ul");

            

            link.InnerText = data.NodeName;
            link.Title = data.NodeToolTip;

            // The postback argument is the node path, which RaisePostBackEvent later uses as the
            // new SelectedPath.
            if (ActAsSelectMenu || String.IsNullOrEmpty(data.NodeNavUrl))
            {
                link.HRef = Page.ClientScript.GetPostBackClientHyperlink(this, data.NodePath.ToString());    
            }
            else
            {
                link.HRef = data.NodeNavUrl;
                // An empty target falls back to "_self", the same window.
                link.Target = String.IsNullOrEmpty(data.NodeTarget) ? "_self" : data.NodeTarget;
            }

            // Classes are appended with a leading space. With StartLevel 1 and HideAfterLevel 4:
            // level 1 gets "root", level 2 gets nothing, levels 3 and 4 get "indent", and level 5
            // and deeper get nothing.
            if (data.NodeLevel == StartLevel)
            {
                li.Attributes["class"] += " root";
                div.Attributes["class"] += " root";
            }

            else if (data.NodeLevel > StartLevel + 1 && data.NodeLevel <= HideAfterLevel)
                li.Attributes["class"] += " indent";

            // Flags the list holding a selected top item so the whole top list can be styled.
            if (data.NodeLevel == StartLevel && data.NodeId == SelectedId)
                parentUL.Attributes["class"] += " parent";

            if (data.NodeId == SelectedParentId)
                li.Attributes["class"] += " parent";

            // The selected node's li gets "child" and its div gets "selected", separate from the
            // ancestor classes below.
            if (data.NodeId == SelectedId)
            {
                li.Attributes["class"] += " child";
                div.Attributes["class"] += " selected";
            }

            // Path matching compares whole path parts, so "/a/b" is not an ancestor of "/a/bc".
            // The selected node itself is excluded so it gets "selected" rather than "open".
            if ((SelectedPath + "/").Contains(data.NodePath + "/") && data.NodeId != SelectedId)
            {
                li.Attributes["class"] += " expanded";
                div.Attributes["class"] += " open";
            }

            div.Controls.Add(link);
            li.Controls.Add(div);

            // A node is drawn as a child of parentId when that parent is the selected node, when
            // the node lies on the selected path, when it shares the selected node's parent path,
            // or when it is a parent-less node within HideAfterLevel, deeper than this item, whose
            // own parent path is on the selected path. The last branch can pull parent-less nodes
            // under any shallower item on the selected branch; being deeper keeps a node from being
            // drawn under itself. Every NodePath must contain "/", and so must SelectedPath for the
            // third test, or Remove throws.
            foreach (var item in MenuData.Where(q => (q.NodeParentId == parentId && q.NodeParentId == SelectedId) ||
                                                  (q.NodeParentId == parentId && SelectedPath.Contains(q.NodePath)) ||
                                                  (q.NodeParentId == parentId && SelectedPath.Remove(SelectedPath.LastIndexOf("/")).Equals(q.NodePath.Remove(q.NodePath.LastIndexOf("/")))) ||
                                                  ((q.NodeParentId == null && q.NodeLevel <= HideAfterLevel && q.NodeLevel > data.NodeLevel || q.NodeParentId == parentId) && SelectedPath.Contains(q.NodePath.Remove(q.NodePath.LastIndexOf("/"))))))
            {
                // The new ul becomes parentUL for the children, so the "parent" flag can only land
                // on the outer list for top items.
                ul.Controls.Add(PopulateMenuItems(item, item.NodeId, ul, div, li));
            }

            // Leaves get no empty ul.
            if (ul.Controls.Count > 0) li.Controls.Add(ul);

            return li;
        }



        /// <summary>
        /// The tree is rebuilt here so it reflects any selection set after the postback.
        /// RenderContents writes only the child controls, not an outer tag for this control.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            LoadMenu();
            RenderContents(writer);
        }

        #region IPostBackEventHandler Members

        public void RaisePostBackEvent(string eventArgument)
        {
            // No check is made that the argument names a node; an unmatched path still becomes
            // SelectedPath.
            SelectedPath = eventArgument;
            SetSelectedProperties();

            //Genero evento de selección de nodo
            if (Click != null)
            {
                Click(this, new EventArgs());
            }

            // Rebuilds the tree within the postback; Render clears and builds it again before
            // output.
            LoadMenu();
        }

        #endregion
    }
}
