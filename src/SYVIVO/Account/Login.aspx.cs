/*
 * Points the registration link at Register.aspx with the incoming ReturnUrl, URL-encoded so it
 * arrives as a single query parameter value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYVIVO.Account
{

  public class Login : System.Web.UI.Page
  {
    protected HyperLink RegisterHyperLink;
    protected System.Web.UI.WebControls.Login LoginUser;

    protected void Page_Load(object sender, EventArgs e)
    {
      RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
    }
  }
}
