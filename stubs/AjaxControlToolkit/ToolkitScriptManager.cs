// Stand-in for the AjaxControlToolkit (not the real library): the page's script manager.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
        public bool CombineScripts { get; set; }
    }
}
