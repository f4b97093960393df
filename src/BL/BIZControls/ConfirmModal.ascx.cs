using System;

namespace BL.BIZControls
{
    /// <summary>
    /// Contains the functionality of the control that presents a confirmation modal on a button press
    /// </summary>
    public partial class ConfirmModal : System.Web.UI.UserControl
    {
        /// <summary>
        /// The id of the control in which to place the cinfirmation modal box for
        /// </summary>
        public string TargetControlID
        {
            get
            {
                // Reads from the confirm extender only; the modal extender's target is assumed to
                // match because the setter always writes both.
                return this.btnConfirmExtender.TargetControlID;
            }
            set
            {
                // Both extenders share one target so the confirm prompt and the modal panel attach
                // to the same button; setting only one would leave them split.
                this.btnConfirmExtender.TargetControlID = value;
                this.btnConfirmModalExtender.TargetControlID = value;
            }
        }

        /// <summary>
        /// The text to display on the modal box
        /// </summary>
        public string ConfirmText
        {
            get
            {
                return this.txtConfirm.InnerText;
            }
            set
            {
                this.txtConfirm.InnerText = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
