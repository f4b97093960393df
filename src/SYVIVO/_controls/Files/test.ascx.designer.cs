namespace SYVIVO._controls.Files
{
    public partial class test
    {
        protected global::System.Web.UI.WebControls.Panel pnlInfo;
        protected global::AjaxControlToolkit.BalloonPopupExtender btnInfo_BalloonPopupExtender;
        protected global::BL.BetterControls._Button btnInfo;
        protected global::BL.BetterControls._Button _Button1;
        protected global::BL.BetterControls._Button _Button2;
        protected global::BL.BetterControls._Button _Button3;
        protected global::BL.BetterControls._Button btnAction;
        protected global::BL.BetterControls._DropDownList ddlAction;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl formscroll;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox4;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox13;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox5;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox6;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox7;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox8;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox14;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox9;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox10;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox11;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox12;
    }
}
