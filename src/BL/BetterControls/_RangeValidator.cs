/*
 * Extends the range validator so that it renders as a small element, can fail on blank input, and
 * shows its state through the " valid" and " error" CSS classes. EvaluateIsValid sets the state
 * class and pushes the result onto a _Textbox target. OnPreRender adds " valid" when no validation
 * has set a state yet.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

namespace BL.BetterControls
{
    [
    AspNetHostingPermission(System.Security.Permissions.SecurityAction.Demand,
        Level = AspNetHostingPermissionLevel.Minimal),
    ToolboxData("<{0}:_RangeValidator runat=server></{0}:_RangeValidator>")
    ]
    public class _RangeValidator : RangeValidator
    {
        /// <summary>
        /// Makes empty or whitespace-only input invalid, which the base range check on its own lets
        /// pass.
        /// </summary>
        public bool RequireValue
        {
            get { return ViewState[" RequireValue"] != null ? (bool)ViewState[" RequireValue"] : false; }
            set { ViewState[" RequireValue"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Small; }
        }

        protected override bool EvaluateIsValid()
        {
            bool isValid = base.EvaluateIsValid();

            Control controlToValidate = FindControl(ControlToValidate);

            if (RequireValue && GetControlValidationValue(ControlToValidate).Trim() == "")
            {
                isValid = false;
            }

            // A _Textbox target receives the final outcome through its Valid property.
            if (controlToValidate is _Textbox)
            {
                ((_Textbox)controlToValidate).Valid = isValid;
            }

            if (isValid)
            {
                // Swaps one state class for the other and appends only when it is absent, so
                // repeated validation never stacks classes.
                CssClass = CssClass.Replace(" error", "");
                if (!CssClass.Contains(" valid"))
                {
                    CssClass += " valid";
                }
            }
            else
            {
                CssClass = CssClass.Replace(" valid", "");
                if (!CssClass.Contains(" error"))
                {
                    CssClass += " error";
                }
            }

            return isValid;
        }

        protected override void OnPreRender(EventArgs e)
        {
            

            if (!CssClass.Contains(" error") && !CssClass.Contains(" valid"))
            {
                CssClass += " valid";
            }

            // Display is forced to Dynamic and inline styles are cleared, both here and again in
            // RenderBeginTag, so values set in markup do not apply.
            Display = ValidatorDisplay.Dynamic;
            Style.Clear();
            base.OnPreRender(e);
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            Display = ValidatorDisplay.Dynamic;

            Style.Clear(); //remove all styles
            base.RenderBeginTag(writer);
        }
    }
}
