// Stand-in for the AjaxControlToolkit (not the real library): shows a panel as a balloon at its target.
namespace AjaxControlToolkit
{
    public class BalloonPopupExtender : ExtenderControlBase
    {
        public string BalloonPopupControlID { get; set; }
        public string Position { get; set; }
        public string BalloonStyle { get; set; }
        public string BalloonSize { get; set; }
        public string CustomCssUrl { get; set; }
        public string CustomClassName { get; set; }
        public string ScrollBars { get; set; }
        public bool UseShadow { get; set; }
        public bool DisplayOnMouseOver { get; set; }
        public bool DisplayOnFocus { get; set; }
        public bool DisplayOnClick { get; set; }
        public int OffsetX { get; set; }
        public int OffsetY { get; set; }
    }
}
