using System;
using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI;

namespace Privibex.Util.UIUtilities
{
    /// <summary>
    /// Displays a text box control that allows users to enter text.
    /// This control inherits the system text box control
    /// If the Text property is not user set then it is empty
    /// </summary>
    [DefaultProperty("Text"),
    ToolboxData("<{0}:PrivibexTextBox runat=server></{0}:PrivibexTextBox>")]

    public class PrivibexTextBox  : TextBox
    {
        //  Key used to load from the appSettings section of web.config
        private const String _Text_BACK_COLOR_KEY = "TextBackColor";

        #region "Text Property"
        /// <summary>
        /// Gets or sets the text; returns an empty string when not set
        /// </summary>
        [Category("Behavior"),
         Localizable(true),
         DefaultValue("")]
        public string Text
        {
            get
            {
                string spText = (string)ViewState["Text"];
                return ((null == spText) ? string.Empty : spText);
            }
            set
            {
                ViewState["Text"] = value;
            }
        }
        #endregion
        #region "ReadOnly Property"
        /// <summary>
        /// When set, the text is written as plain text instead of an editable textbox
        /// </summary>
        /// 
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }
        #endregion
        #region "Mandatory Property"
        /// <summary>
        /// When set, the field is checked for an empty value on blur. 
        /// If not set this property is false
        /// </summary>
        public bool Mandatory
        {
            get
            {
                // Mandatory is false unless it is stored explicitly as true in ViewState.
                return (ViewState["Mandatory"] != null && (bool)ViewState["Mandatory"]);
            }
            set
            {
                ViewState["Mandatory"] = value;
            }
        }
        #endregion

        #region "OnLoad function"
        /// <summary>
        /// when teh control page loads, then calls the setUIproperties function
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //Setting corporate UI properties
            SetUIProperties();
            // The back colour comes from the TextBackColor appSetting, and the page fails to load
            // if that key is missing.
            base.OnLoad(e);
        }
        /// <summary>
        /// sets the background color of the Textbox control 
        /// </summary>
        private void SetUIProperties()
        {
            this.BackColor =
                System.Drawing.ColorTranslator.FromHtml(
                ControlUtilities.GetConfigInformation(_Text_BACK_COLOR_KEY));
        }
        #endregion

        #region "Render function"
        /// <summary>
        /// renders the UI part of the control 
        /// Adding the controld to the the ascx or aspx page checks the following criteria:
        /// if the control has not been set to readonly property it call js funcitons validateText and Setting_Dirty  function
        /// if the mandatory is set the validates the control with the function ValidateText
        /// </summary>
        /// <param name="writer"></param>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // The output of our contributions are rendered with div element
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // An input element inside the div
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            // RenderContents emits an empty div with an input inside it, but Render below goes
            // through base.Render, which writes the standard input tag.
            writer.RenderEndTag();
            writer.RenderEndTag();
        }
        /// <summary>
        /// Each script block is registered under the key that its check tests, except
        /// Setting_Dirty, which is checked under a different key and relies on registration by key
        /// ignoring duplicates.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            //send js function validateText once for all control
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateControl"))
                Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "ValidateControl",
                    "function ValidateText(ct1){var x=document.getElementById(ct1).value;var y=document.getElementById(ct1).value.length; if(x==\"\")" +
                    "alert('The field cannot be empty.Please enter a valid text');} ", true);
            //JS function which sets _Dirty attribute to true
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateTextbox"))
                Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty", "function Setting_Dirty(ct1)" +
                    "{if(document.getElementById(ct1) != null){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}}", true);

            //send the js function to prevent special characters from being typed.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("isNumberKey"))
                Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "isNumberKey", "function isNumberKey(evt)" +
                    "{var charCode = (evt.which)?evt.which : event.keyCode;" +
                    "if ((charCode >= 34 && charCode <= 42) || (charCode > 62 && charCode < 96) ||" +
                    " (charCode >= 44 && charCode <= 59) || (charCode > 96 && charCode < 125) || " +
                    "(charCode == 95) || (charCode == 8) || (charCode == 32) || (charCode == 13) || " +
                    "(charCode == 125)) return true; else return false;}", true);

        }
        /// <summary>
        /// Writes the control. If readonly writes it normally else adds extra tag _Dirty
        /// and intializes js validator functions for validating the control
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // This call only removes those characters which are special in 
            // keyboard mapping and doesnt allow a keyboard entry
            checkValidText();
            // this is custom textbox so readonly property is different from editable textbox
            if (ReadOnly)
            {
                // Read-only text is written straight to the output after checkValidText has
                // filtered it, so only the allowed characters reach the page.
                writer.Write(Text);
                
            }
            // if it is textbox which user can edit
            else
            {
                //added js function validateText for the validator and also used extra key for handling cut , 
                //copy and paste functions in case of editable textbox
                if (Mandatory)
                {
                    // The blur check is attached only for mandatory fields, and it alerts when the
                    // value is empty.
                    this.Attributes.Add("OnBlur", "ValidateText('" + this.ClientID + "')");
                }
                // The keypress filter uses the same character ranges as checkValidText, so typed
                // input and rendered text follow one rule.
                this.Attributes.Add("onkeypress", "return isNumberKey(event)");
                // Copy and paste are blocked so characters cannot get past the keypress filter
                // through the clipboard.
                this.Attributes.Add("oncopy", "return false");
                this.Attributes.Add("onpaste", "return false");


                // Add the code for UI calling the onblur handler if and only if it is a mandatory field.
                //Added code for using the folowing js function to catch event if the textbox value has been changed
                //used extra key for handling cut , copy and paste functions and special chacaters check in case 
                //of editable textbox
                this.Attributes.Add("onChange", "Setting_Dirty('" + this.ClientID + "')");

                //UI part of the control
                base.Render(writer);


            }
        }
        #endregion
        #region "Add UI attribute"
        /// <summary>
        /// Adding an attribute _dirty on the UI of the control if it has been chnaged
        /// </summary>
        /// <param name="writer"></param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("_Dirty", "false");
        }
        #endregion
        /// <summary>
        /// Method which only accepts acceptable text and does not 
        /// display speacial characters( which can be used to pusblish js code)                
        /// </summary>
        protected void checkValidText()
        {
            // The text is filtered by character code: codes 34–42 are kept, 43 ('+') is dropped,
            // 44–59 are kept, and 60–62 ('<', '=', '>') are dropped. The range 63–95 is kept
            // except 96 ('`'), 97–125 are kept, and 32, 8 and 13 are kept. Everything else is
            // dropped, for example "a<b>" becomes "ab".
            string tempText = Text;
            string validText = string.Empty;
            int ch = 0;

            for (int i = 0; i < tempText.Length; i++)
            {
                ch = System.Convert.ToInt32(tempText[i]);
                if ((ch >= 34 && ch <= 42) || (ch > 62 && ch < 96) || (ch >= 44 && ch <= 59) || (ch > 96 && ch < 125) ||  (ch == 95)
                    || (ch == 8) || (ch == 32) || (ch == 13) || (ch == 125))
                    validText += tempText[i].ToString();
            }            
            // Writing the result back stores it in ViewState, so the filtered text persists after
            // render.
            Text = validText;
        }

    }



}
