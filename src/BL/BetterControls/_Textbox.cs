namespace BL.BetterControls
{
    public partial class _Textbox
    {
        /// <summary>
        /// Set by the validators to the result of their last check of this text box.
        /// </summary>
        public bool Valid { get; set; }
    }
}
