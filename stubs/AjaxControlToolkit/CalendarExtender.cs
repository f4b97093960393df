// Stand-in for the AjaxControlToolkit (not the real library): a date picker for a text box.
namespace AjaxControlToolkit
{
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; }
        public string PopupButtonID { get; set; }
        public string PopupPosition { get; set; }
        public string CssClass { get; set; }
        public string FirstDayOfWeek { get; set; }
        public string TodaysDateFormat { get; set; }
        public string DaysModeTitleFormat { get; set; }
        public string DefaultView { get; set; }
        public string OnClientDateSelectionChanged { get; set; }
        public bool Animated { get; set; }
        public bool ClearTime { get; set; }
    }
}
