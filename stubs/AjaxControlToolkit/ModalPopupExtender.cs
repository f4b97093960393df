// Stand-in for the AjaxControlToolkit (not the real library): shows a panel as a modal popup.
namespace AjaxControlToolkit
{
    public class ModalPopupExtender : ExtenderControlBase
    {
        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string OkControlID { get; set; }
        public string CancelControlID { get; set; }
        public string OnOkScript { get; set; }
        public string OnCancelScript { get; set; }
        public string PopupDragHandleControlID { get; set; }
        public string RepositionMode { get; set; }
        public bool DropShadow { get; set; }
        public bool Drag { get; set; }
        public int X { get; set; } = -1;
        public int Y { get; set; } = -1;
    }
}
