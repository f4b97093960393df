/*
 * Extends CompareValidator so that a blank value can also fail, passes the result to a validated
 * _Textbox, and marks the outcome with an " error" or " valid" suffix on CssClass. EvaluateIsValid
 * sets the marker, OnPreRender adds " valid" when no marker is present yet, and both OnPreRender
 * and RenderBeginTag force dynamic display with inline styles cleared.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BL.BetterControls
{
    // CompareValidator -control
    [ToolboxData("<{0}:_CompareValidator runat=server></{0}:_CompareValidator>")]
    public class _CompareValidator : CompareValidator
    {
        /// <summary>
        /// False when unset; when true, a value that trims to empty fails even if the comparison
        /// passes.
        /// </summary>
        public bool RequireValue
        {
            get
            {
                return ViewState[" RequireValue"] != null ? (bool)ViewState[" RequireValue"] : false;
            }
            set
            {
                ViewState[" RequireValue"] = value;
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Small;
            }
        }

        protected override bool EvaluateIsValid()
        {
            Boolean valid = base.EvaluateIsValid();
            Control c = FindControl(this.ControlToValidate);
            // Checked after the base result, so it can only turn a pass into a failure, never the
            // reverse.
            if (RequireValue && this.GetControlValidationValue(this.ControlToValidate).Trim() == "")
            {
                valid = false;
            }
            if (c is _Textbox)
            {
                ((_Textbox)c).Valid = valid;
            }
            if (valid)
            {
                // Replace drops every occurrence, so only one marker remains; for example "box
                // valid" that fails becomes "box" and then "box error".
                this.CssClass = this.CssClass.Replace(" error", "");
                if (!this.CssClass.Contains(" valid"))
                {
                    this.CssClass = this.CssClass + " valid";
                }
            }
            else
            {
                this.CssClass = this.CssClass.Replace(" valid", "");
                if (!this.CssClass.Contains(" error"))
                {
                    this.CssClass = this.CssClass + " error";
                }
            }
            return valid;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!this.CssClass.Contains(" error") && !this.CssClass.Contains(" valid"))
            {
                this.CssClass = this.CssClass + " valid";
            }
            this.Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();
            base.OnPreRender(e);
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // Repeated here so that display or style changes made after PreRender are overridden
            // when the tag is written.
            this.Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();
            base.RenderBeginTag(writer);
        }
    }
}
