/*
 * Extends the control base with CurrentId, the id of the object being edited, kept in ViewState
 * across postbacks and read as Guid.Empty until set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SYVIVO.BL.Security;
using SYVIVO.BL;

namespace BL.BIZControls
{
    #region BIZEditControl
    public class BIZEditControl : BIZControlBase
    {
        public Guid CurrentId
        {
            get
            {
                return ViewState["CurrentId"] != null ? (Guid)ViewState["CurrentId"] : Guid.Empty;
            }
            set
            {
                ViewState["CurrentId"] = value;
            }
        }
    }
    #endregion
}
