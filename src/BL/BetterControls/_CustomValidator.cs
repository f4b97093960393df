using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BL.BetterControls
{
    /// <summary>
    /// BetterControl that extends the standard web forms CustomValidator
    /// </summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:_CustomValidator runat=server></{0}:_CustomValidator>")]
    public class _CustomValidator : CustomValidator
    {
        /// <summary>
        /// Whether the control requires a value in the source control
        /// </summary>
        public bool RequireValue
        {
            get
            {
                // A value never set reads as false, so the validator then checks only what the
                // base CustomValidator checks.
                return (ViewState[" RequireValue"] != null ? (bool)ViewState[" RequireValue"] : false);
            }
            set
            {
                ViewState[" RequireValue"] = value;
            }
        }

        /// <summary>
        /// HtmlTextWriterTag of the control
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Small;
            }
        }

        /// <summary>
        /// Method to override and implement the custom validation
        /// </summary>
        /// <returns>Whether the control is valid</returns>
        protected override bool EvaluateIsValid()
        {

            // The base result runs the server validation handlers first; the empty-value rule
            // below can only turn a pass into a fail, never the reverse.
            bool valid = base.EvaluateIsValid();

            // Find the source control
            Control srcControl = this.FindControl(this.ControlToValidate);
            // Check if value is required and is not present 
            if (RequireValue && this.GetControlValidationValue(this.ControlToValidate).Trim() == "")
            {
                valid = false;
            }
            // The result is pushed onto a _Textbox so the input can show the same state as its
            // message.
            if (srcControl is _Textbox)
            {
                ((_Textbox)srcControl).Valid = valid;
            }
            if (valid)
            {
                // The " error" and " valid" classes are kept mutually exclusive and added at most
                // once, so repeated validation on one request does not stack them.
                this.CssClass = this.CssClass.Replace(" error", "");
                if (!this.CssClass.Contains(" valid"))
                {
                    this.CssClass += " valid";
                }
            }
            else
            {
                this.CssClass = this.CssClass.Replace(" valid", "");
                if (!this.CssClass.Contains(" error"))
                {
                    this.CssClass += " error";
                }
            }
            return valid;
        }

        /// <summary>
        /// OnPreRender method to set the display propertyof the control to Dynamic and clear the style
        /// </summary>
        /// <param name="e">EventArgs supplied by caller</param>
        protected override void OnPreRender(EventArgs e)
        {
            // A validator that was never evaluated still renders as " valid", so every instance
            // carries one of the two state classes.
            if (!this.CssClass.Contains(" error") && !this.CssClass.Contains(" valid"))
            {
                this.CssClass += " valid";
            }
            this.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            // Inline style is cleared so the state classes alone decide how the message looks.
            this.Style.Clear();
            base.OnPreRender(e);
        }

        /// <summary>
        /// RenderBeginTag method to set the display propertyof the control to Dynamic and clear the style
        /// </summary>
        /// <param name="writer">HtmlTextWriter supplied by caller</param>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // Repeated at render time because Display or Style may be changed again after
            // PreRender.
            this.Display = System.Web.UI.WebControls.ValidatorDisplay.Dynamic;
            this.Style.Clear();
            base.RenderBeginTag(writer);
        }
    }
}
