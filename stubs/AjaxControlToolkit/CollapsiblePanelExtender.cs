// Stand-in for the AjaxControlToolkit (not the real library): lets a panel collapse and expand.
namespace AjaxControlToolkit
{
    /// <summary>
    /// This stub renders no script, so the panel never collapses or expands, unlike the toolkit.
    /// </summary>
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public string CollapseControlID { get; set; }
        public string ExpandControlID { get; set; }
        public string CollapsedText { get; set; }
        public string ExpandedText { get; set; }
        public string TextLabelID { get; set; }
        public string ImageControlID { get; set; }
        public string CollapsedImage { get; set; }
        public string ExpandedImage { get; set; }
        public string ExpandDirection { get; set; }
        public bool Collapsed { get; set; }
        public bool AutoCollapse { get; set; }
        public bool AutoExpand { get; set; }
        public bool ScrollContents { get; set; }
        public bool SuppressPostBack { get; set; }
        public int CollapsedSize { get; set; } = -1;
        public int ExpandedSize { get; set; } = -1;
    }
}
