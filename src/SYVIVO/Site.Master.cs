/*
 * Master page that builds the top navigation menu on the first request and switches the main
 * column between full width and a nine-column layout with a right sidebar. Content pages set
 * Fullpage in their own Page_Load, which runs before this master's Page_Load, so the layout uses
 * the flag set on the same request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using DalreRen;

namespace SYVIVO
{
    public partial class Web : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Held only in a field, not in view state, so content pages must set it on every request,
        /// postbacks included.
        /// </summary>
        private bool fullpage;

        public bool Fullpage
        {
            get { return fullpage; }
            set { fullpage = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                //most top navigation 
                List<DalreRen.Navigation> nav = new List<DalreRen.Navigation>();
                
                // The ids are new on each first request, and selectedId starts at the root so the
                // root stays highlighted when no URL matches.
                Guid rootId = Guid.NewGuid();
                Guid selectedId = rootId;
                
                nav.Add(new DalreRen.Navigation { NodeId = rootId, NodeLevel = 0, NodeName = "SYVIVO", NodePath = "SYVIVO", NodeNavUrl = ResolveUrl("~/default.aspx"), NodeParentId = null });
                nav.Add(new DalreRen.Navigation { NodeId = Guid.NewGuid(), NodeLevel = 1, NodeName = "Projekt", NodePath = "SYVIVO/Projekt",  NodeNavUrl = ResolveUrl("~/Site/Project/default.aspx"), NodeParentId = rootId });
                nav.Add(new DalreRen.Navigation { NodeId = Guid.NewGuid(), NodeLevel = 1, NodeName = "Kunder", NodePath = "SYVIVO/Kunder",  NodeNavUrl = ResolveUrl("~/Site/Customer/default.aspx"), NodeParentId = rootId });
                
                // nav[1] and nav[2] depend on the Add order above, and the RawUrl match is
                // case-sensitive.
                if (this.Request.RawUrl.Contains("Site/Project/default.aspx")) selectedId = nav[1].NodeId;
                if (this.Request.RawUrl.Contains("Site/Customer/default.aspx")) selectedId = nav[2].NodeId;

                nmTop.LoadMenu(nav, selectedId);
            }
            
            
            if (this.Fullpage)
            {
                mainDiv.Attributes["class"] = "twelve columns";
                rightDiv.Visible = false;
            }
            else
            {
                mainDiv.Attributes["class"] = "nine columns";
                rightDiv.Visible = true;
            
            }

        }
    }
}
