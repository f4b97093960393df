/*
 * A required-field validator that renders as a small element and marks its CSS class with " valid"
 * or " error" after each check, also passing the result to a _Textbox target through its Valid
 * property. EvaluateIsValid runs the base check and swaps the suffix. OnPreRender adds " valid"
 * when no check has set either suffix. OnPreRender and RenderBeginTag both force dynamic display
 * and clear inline style before the base code runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace BL.BetterControls
{
    [ToolboxData("<{0}:_RequiredFieldValidator runat=server></{0}:_RequiredFieldValidator>")]
    public class _RequiredFieldValidator : RequiredFieldValidator
    {

        #region Properties

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Small; }
        }

        #endregion



        #region Voids

        protected override bool EvaluateIsValid()
        {
            bool isValid = base.EvaluateIsValid();

            //Farga controlen kanten röd om den är invalid
            Control c = FindControl(ControlToValidate);

            // Only a _Textbox target gets the Valid flag; any other control is validated but not
            // marked.
            if (c is _Textbox)
            {
                ((_Textbox)c).Valid = isValid;
            }

            if (isValid)
            {
                // The opposite suffix is removed before the Contains check, so repeated checks
                // never pile up suffixes; e.g. "field error" becomes "field", then "field valid".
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
            // When no check has set a suffix, the validator renders marked as valid.
            if (!CssClass.Contains(" error") && !CssClass.Contains(" valid"))
            {
                CssClass += " valid";
            }

            Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();

            base.OnPreRender(e);
        }



        #endregion

        #region Functions

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            // Repeated here, so display and style changes made after prerender are reset again
            // just before the tag is written.
            Display = ValidatorDisplay.Dynamic;
            this.Style.Clear();

            base.RenderBeginTag(writer);
        }

        #endregion

    }
}
