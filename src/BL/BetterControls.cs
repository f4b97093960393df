/*
 * Provides WebForms controls derived from the standard ones that add client hooks and typed text
 * formatting. The text boxes register for control state so attributes set in code, such as the
 * data-Type tag written on load, are saved and restored across postbacks. With AutoPostBack set,
 * they post back through ajaxClick on blur instead of the normal postback script. _Label and
 * _Button take a ValidationDataType and format dates, date-times and currency when Text or
 * DataObject is assigned. _Mask renders a hidden overlay and hooks the AJAX request start and end
 * to onBegin and onEnd, and most of the remaining classes are thin wrappers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System;
using System.Security.Cryptography;
using System.Web;

namespace BL
{
    namespace BetterControls
    {
        public class _TextBoxBase : TextBox
        {
            /// <summary>
            /// Defaults to String. It is only read in OnLoad, so a value set after load reaches the
            /// data-Type attribute on the next request.
            /// </summary>
            public ValidationDataType _Type
            {
                get
                {
                    return ViewState["_Type"] == null ? ValidationDataType.String : (ValidationDataType)ViewState["_Type"];
                }
                set
                {
                    ViewState["_Type"] = value;
                }
            }
            /// <summary>
            /// Registration has to happen during init so that SaveControlState and LoadControlState
            /// below are called at all.
            /// </summary>
            protected override void OnInit(EventArgs e)
            {
                this.Page.RegisterRequiresControlState(this);

                base.OnInit(e);
            }
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                // The attribute holds the enum name, for example "Date" or "Currency", for client
                // script to read.
                this.Attributes["data-Type"] = _Type.ToString();
            }
            /// <summary>
            /// The onblur script compares the current value with the rendered Text,
            /// JavaScript-encoded so quotes cannot break the string, and returns false when nothing
            /// changed. Otherwise it clicks the element found from UniqueID with "$" replaced by
            /// ":", so "ctl00$txtName" becomes "ctl00:txtName".
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                if (AutoPostBack == true)
                    Attributes.Add("onblur", "if (this.value == \"" + HttpUtility.JavaScriptStringEncode(Text) + "\") { return false; } ; ajaxClick('" + UniqueID.Replace("$", ":") + "').click();");

                base.Render(writer);
            }
            /// <summary>
            /// Expects the array built by SaveControlState, with the base state in slot 0 and the
            /// attribute dictionary in slot 1. Restored entries overwrite attributes of the same
            /// name.
            /// </summary>
            protected override void LoadControlState(object savedState)
            {
                object[] myState = (object[])savedState;

                if (myState[0] != null)
                    base.LoadControlState(myState[0]);
                if (myState[1] != null)
                    foreach (KeyValuePair<string, string> attribute in (Dictionary<string, string>)myState[1])
                        this.Attributes[attribute.Key] = attribute.Value;
            }
            /// <summary>
            /// The attribute snapshot is taken at save time, which comes before Render. The onblur
            /// attribute added in Render is therefore not saved, while data-Type from OnLoad is.
            /// </summary>
            protected override object SaveControlState()
            {
                object[] retval = new object[3];
                retval[0] = base.SaveControlState();
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                foreach (string key in this.Attributes.Keys)
                    attributes[key] = this.Attributes[key];
                retval[1] = attributes;

                return retval;
            }
        }
        public class BAutoCompleteExtender : AjaxControlToolkit.AutoCompleteExtender
        {
            public partial class _Textbox : TextBox
            {
            }
        }
        public partial class _Textbox : System.Web.UI.WebControls.TextBox
        {
            /// <summary>
            /// This class repeats _TextBoxBase member for member, so the type, the blur postback
            /// and the attribute persistence work the same way.
            /// </summary>
            public ValidationDataType _Type
            {
                get
                {
                    return ViewState["_Type"] == null ? ValidationDataType.String : (ValidationDataType)ViewState["_Type"];
                }
                set
                {
                    ViewState["_Type"] = value;
                }
            }
            protected override void OnInit(EventArgs e)
            {
                // Without this registration the attribute snapshot in SaveControlState would never
                // be saved or restored.
                this.Page.RegisterRequiresControlState(this);

                base.OnInit(e);
            }
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);
                this.Attributes["data-Type"] = _Type.ToString();
            }
            protected override void Render(HtmlTextWriter writer)
            {
                if (AutoPostBack == true)
                    Attributes.Add("onblur", "if (this.value == \"" + HttpUtility.JavaScriptStringEncode(Text) + "\") { return false; } ; ajaxClick('" + UniqueID.Replace("$", ":") + "').click();");

                base.Render(writer);
            }
            protected override void LoadControlState(object savedState)
            {
                object[] myState = (object[])savedState;

                if (myState[0] != null)
                    base.LoadControlState(myState[0]);
                if (myState[1] != null)
                    foreach (KeyValuePair<string, string> attribute in (Dictionary<string, string>)myState[1])
                        this.Attributes[attribute.Key] = attribute.Value;
            }
            protected override object SaveControlState()
            {
                object[] retval = new object[3];
                retval[0] = base.SaveControlState();
                Dictionary<string, string> attributes = new Dictionary<string, string>();
                foreach (string key in this.Attributes.Keys)
                    attributes[key] = this.Attributes[key];
                retval[1] = attributes;

                return retval;
            }
        }

        public partial class _Tracking : TextBox
        {
            /// <summary>
            /// The swap happens only at render time, so during postback handling Text still holds
            /// the "---" placeholder sent back by the client.
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                //empty string for 'null' visualisation is added in JavaScript and it is removed here
                this.Text = (this.Text == "---") ? string.Empty : this.Text;

                base.Render(writer);
            }
        }
        public partial class _Mask : WebControl
        {
            /// <summary>
            /// The script is keyed by this type and "showMask", so it is registered once per page
            /// however many masks exist; onBegin and onEnd must be defined in page script.
            /// </summary>
            protected override void OnPreRender(EventArgs e)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "showMask", "<script language='JavaScript' type=\"text/javascript\">Sys.WebForms.PageRequestManager.getInstance().add_beginRequest(onBegin); Sys.WebForms.PageRequestManager.getInstance().add_endRequest(onEnd);</script>");
                base.OnPreRender(e);
            }
            /// <summary>
            /// Writes fixed markup without calling base.Render, so ID, CssClass and other
            /// WebControl settings are not output, and the element id is always "Mask".
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                writer.Write("<div id=\"Mask\" style=\"display:none;\">");
                writer.Write("<div class=\"bg\"></div>");
                writer.Write("<div class=\"mask\"></div>");
                writer.Write("<div class=\"text\"></div>");
                writer.Write("</div>");
            }
        }
        /// <summary>
        /// div med onClick som “länkar” till en viss (controllen som implementerar IListControl) listvy och där ett querystring-argument med objektets ID adderas samt klick-metoden körs
        /// </summary>
        public partial class _Panel : Panel
        {
            /// <summary>
            /// These values are plain fields, not ViewState, so values set in code are lost on
            /// postback unless set again or given in markup.
            /// </summary>
            private bool _OnDefaultClickMethod;
            public bool OnDefaultClickMethod
            {
                get { return _OnDefaultClickMethod; }
                set { _OnDefaultClickMethod = value; }
            }

            private string _DefaultClickMethodName;
            public string DefaultClickMethodName
            {
                get { return _DefaultClickMethodName; }
                set { _DefaultClickMethodName = value; }
            }

            private string _ItemId;
            public string ItemId
            {
                get { return _ItemId; }
                set { _ItemId = value; }
            }
        }
        public partial class _Image : Image
        {
            public _Image()
            {
            }
        }
        public partial class _Password : System.Web.UI.WebControls.TextBox
        {
            /// <summary>
            /// Password mode is forced at render time, overriding any TextMode set in markup or
            /// code.
            /// </summary>
            protected override void Render(HtmlTextWriter writer)
            {
                TextMode = TextBoxMode.Password;
                base.Render(writer);
            }
        }
        public partial class _Label : System.Web.UI.WebControls.Label
        {
#region _Type & formating
            /// <summary>
            /// Defines the type of the text
            /// </summary>
            public ValidationDataType _Type
            {
                // Defaults to String, in which case setTextType copies values through unchanged.
                get
                {
                    return ViewState["_Type"] == null ? ValidationDataType.String : (ValidationDataType)ViewState["_Type"];
                }
                set
                {
                    ViewState["_Type"] = value;
                }
            }
            /// <summary>
            /// Setts the Text to the "Type" value. This is not SQL safe
            /// </summary>
            public new string Text
            {
                get
                {
                    return base.Text;
                }
                // The raw value is stored first and then reformatted by setTextType; for a null
                // value in the default branch, the first assignment is what remains.
                set
                {
                    base.Text = value;
                    setTextType(value);
                }
            }
            /// <summary>
            /// Sets the Text to the "Type" value from a object (this is SQL safe)
            /// </summary>
            public object DataObject
            {
                get
                {
                    return ViewState["DataObject"];
                }
                // The value is formatted before the raw object goes into ViewState, so the getter
                // returns the original object rather than the text, and the object must be
                // serializable.
                set
                {
                    setTextType(value);
                    ViewState["DataObject"] = value;
                }
            }

            /// <summary>
            /// Sets the text to the value with the right type and formating
            /// </summary>
            /// <param name="value">Value to format and set as text</param>
            private void setTextType(object value)
            {
                // Date uses the current culture's short date. Currency uses "n2", so 1234.5
                // becomes "1,234.50" under an English culture. Null or DBNull gives an empty text.
                switch (_Type)
                {
                    case ValidationDataType.Date:
                        if (value != null && value != DBNull.Value)
                            base.Text = Convert.ToDateTime(value).ToShortDateString();
                        else
                            base.Text = "";
                        break;
                    case ValidationDataType.DateTime:
                        // The value is parsed from its string form; DBNull yields an empty string,
                        // so TryParse fails and the text becomes empty rather than throwing.
                        if (value != null)
                        {
                            DateTime tempDate;
                            if (DateTime.TryParse(value.ToString(), out tempDate))
                                base.Text = tempDate.ToString("yyyy-MM-dd HH:mm");
                            else
                                base.Text = "";

                        }
                        else
                            base.Text = "";
                        break;
                    case ValidationDataType.Currency:
                        if (value != null && value != DBNull.Value)
                            base.Text = Convert.ToDecimal(value).ToString("n2");
                        else
                            base.Text = "";
                        break;
                    default:
                        // Null leaves the current text unchanged.
                        if (value != null)
                            base.Text = value.ToString();
                        break;
                }
            }
#endregion
        }
        public partial class _Button : System.Web.UI.WebControls.LinkButton
        {
#region _Type & formating
            /// <summary>
            /// Defines the type of the text
            /// </summary>
            public ValidationDataType _Type
            {
                get
                {
                    return ViewState["_Type"] == null ? ValidationDataType.String : (ValidationDataType)ViewState["_Type"];
                }
                set
                {
                    ViewState["_Type"] = value;
                }
            }
            /// <summary>
            /// Setts the Text to the "Type" value. This is not SQL safe
            /// </summary>
            public new string Text
            {
                get
                {
                    return base.Text;
                }
                // Text is set only through setTextType, so assigning null with the String type
                // keeps the previous text.
                set
                {
                    setTextType(value);
                }
            }
            /// <summary>
            /// Sets the Text to the "Type" value from a object (this is SQL safe)
            /// </summary>
            public object DataObject
            {
                get
                {
                    return ViewState["DataObject"];
                }
                set
                {
                    setTextType(value);
                    ViewState["DataObject"] = value;
                }
            }
            /// <summary>
            /// Sets the text to the value with the right type and formating
            /// </summary>
            /// <param name="value">Value to format and set as text</param>
            private void setTextType(object value)
            {
                switch (_Type)
                {
                    case ValidationDataType.Date:
                        if (value != null && value != DBNull.Value)
                            base.Text = Convert.ToDateTime(value).ToShortDateString();
                        else
                            base.Text = "";
                        break;
                    case ValidationDataType.DateTime:
                        // Unlike _Label, this converts with Convert.ToDateTime, so a string that
                        // cannot be read as a date throws FormatException.
                        if (value != null && value != DBNull.Value)
                            base.Text = Convert.ToDateTime(value).ToString("yyyy-MM-dd HH:mm");
                        else
                            base.Text = "";
                        break;
                    case ValidationDataType.Currency:
                        if (value != null && value != DBNull.Value)
                            base.Text = Convert.ToDecimal(value).ToString("n2");
                        else
                            base.Text = "";
                        break;
                    default:
                        if (value != null)
                            base.Text = value.ToString();
                        break;
                }
            }
#endregion
        }
        public partial class _DropDownList : System.Web.UI.WebControls.DropDownList
        {
            public string Prompt
            {
                // Reads "--Välj--" until another prompt is stored in ViewState.
                get { return ViewState["Prompt"] == null ? "--Välj--" : (string)ViewState["Prompt"]; }
                set { ViewState["Prompt"] = value; }
            }

            private void RenderList(HtmlTextWriter writer)
            {
                if (this.AutoPostBack)
                {
                    this.Attributes.Remove("OnChange"); // remove MS postback function
                    this.Attributes.Add("OnChange", "ajaxClick('" + UniqueID.Replace("$", ":") + "').click()");
                }


                Attributes["style"] += "-webkit-appearance: none; background-image: url(/images/DropDown.png); background-repeat: no-repeat; background-position: right;";

                base.Render(writer);
            }
        }
        public partial class _LinkButton : System.Web.UI.WebControls.LinkButton
        {
        }
        public partial class _HyperLink : System.Web.UI.WebControls.HyperLink
        {
        }
        public partial class _CheckBoxList : System.Web.UI.WebControls.CheckBoxList
        {
            protected override void Render(HtmlTextWriter writer)
            {
                base.Render(writer);
            }
        }
    }
}
