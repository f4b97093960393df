/*
 * Regular-expression validator that can also reject blank input and reports its outcome through
 * CSS classes. EvaluateIsValid combines the base pattern check with the RequireValue rule. It then
 * passes the result to a _Textbox target and swaps " valid"/" error" in its own CssClass.
 * PreRender and RenderBeginTag force dynamic display and strip inline style each time the
 * validator renders.
 */
using System;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace BL.BetterControls
{
    #region <RegularExpressionValidator>
    [ToolboxData("<{0}:_RegularExpressionValidator runat=server></{0}:_RegularExpressionValidator>")]
    public class _RegularExpressionValidator : RegularExpressionValidator
    {
        public bool RequireValue
        {
            // The setting is kept in ViewState and defaults to false, so blank input passes unless
            // this is switched on.
            get { return (this.ViewState[" RequireValue"] != null ? (bool)this.ViewState[" RequireValue"] : false); }
            set { this.ViewState[" RequireValue"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // Renders the validator as a small element instead of the default span.
                return HtmlTextWriterTag.Small;
            }
        }

        protected override bool EvaluateIsValid()
        {
            // The base check passes empty input. The RequireValue test below is what turns blank
            // or whitespace-only input into a failure.
            bool ret = base.EvaluateIsValid();
            Control toValidate = this.FindControl(this.ControlToValidate);
            if (this.RequireValue && this.GetControlValidationValue(this.ControlToValidate).Trim() == "")
            {
                //Ok not valid , since the Required if non-empty is checked
                ret = false;
            }
            // Only a _Textbox target receives the result; other control types just go through the
            // CSS change below.
            if (toValidate is _Textbox)
            {
                ((_Textbox)toValidate).Valid = ret;
            }

            if (ret == true)
            {
                // Tokens are matched with their leading space. For example, "hint error" becomes
                // "hint" and then "hint valid"; a repeated check adds no second " valid".
                this.CssClass = this.CssClass.Replace(" error", "");
                if (!this.CssClass.Contains(" valid")) { this.CssClass += " valid"; }
            }
            else
            {
                this.CssClass = this.CssClass.Replace(" valid", "");
                if (!this.CssClass.Contains(" error")) { this.CssClass += " error"; }
            }

            return ret;
        }

        protected override void OnPreRender(EventArgs e)
        {
            // On first render, a validator that has never been evaluated is marked " valid" so it
            // always carries one state class.
            if (!this.CssClass.Contains(" error") && !this.CssClass.Contains(" valid")) { this.CssClass += " valid"; }
            this.Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();
            base.OnPreRender(e);
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // This is repeated right before the tag is written, so any Display or Style change
            // made after PreRender does not reach the markup.
            this.Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();
            base.RenderBeginTag(writer);
        }
    }
    #endregion
}
