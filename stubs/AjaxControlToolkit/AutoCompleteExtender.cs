// Stand-in for the AjaxControlToolkit (not the real library): suggests completions for a text box.
namespace AjaxControlToolkit
{
    /// <summary>
    /// This stub renders no script, so no suggestions ever appear, unlike the toolkit, which
    /// fetches them from ServiceMethod as the user types.
    /// </summary>
    public class AutoCompleteExtender : ExtenderControlBase
    {
        public string ServicePath { get; set; }
        public string ServiceMethod { get; set; }
        public string ContextKey { get; set; }
        public string CompletionListCssClass { get; set; }
        public string CompletionListItemCssClass { get; set; }
        public string CompletionListHighlightedItemCssClass { get; set; }
        public string CompletionListElementID { get; set; }
        public string DelimiterCharacters { get; set; }
        public string OnClientItemSelected { get; set; }
        public bool UseContextKey { get; set; }
        public bool EnableCaching { get; set; } = true;
        public bool FirstRowSelected { get; set; }
        public bool ShowOnlyCurrentWordInCompletionListItem { get; set; }
        public int MinimumPrefixLength { get; set; } = 3;
        public int CompletionSetCount { get; set; } = 10;
        public int CompletionInterval { get; set; } = 1000;
    }
}
