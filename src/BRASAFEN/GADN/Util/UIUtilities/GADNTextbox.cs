/*
 * Extends the text box with a configured back color, an optional required-field check, key
 * filtering and _Dirty change tracking. OnLoad applies the color, and OnPreRender registers the
 * page scripts. Render first strips disallowed characters from Text, then either writes the bare
 * text for a read-only box or adds the client handlers and renders the input. The same character
 * ranges are checked by the isNumberKey script on each key press and by checkValidText on the
 * server.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
[assembly: TagPrefix("BRASAFEN.GADN.Util.UIUtilities", "CSC")]

namespace BRASAFEN.GADN.Util.UIUtilities
{
	[DefaultProperty("Text"), 
	ToolboxData("<{0}:GADNtextbox runat=server></{0}:GADNtextbox>")]	
	public class GADNtextbox : System.Web.UI.WebControls.TextBox
	{

		#region UIPropertyHelperConstants
		/// <summary>
		/// Constant text back color setting name
		/// </summary>
		private const string _Text_BACK_COLOR_KEY = "TextBackColor" ; 

	

		[Category("Behavior")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Text
		{
			get
			{
				string s = (string)ViewState["Text"];
				// When unset, Text is empty.
				return ((s == null) ? String.Empty : s);
			}

			set
			{
				ViewState["Text"] = value;
			}
		}

        /// <summary>
        /// Passes through to the base property unchanged; Render reads it to choose between plain
        /// text and an input.
        /// </summary>
        public bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }

    	public bool Mandatory
        {
            get 
            {
                // False until a true value is stored, including when nothing has been set.
                return (ViewState["Mandatory"] != null && (bool)ViewState["Mandatory"]);
            }
            set { ViewState["Mandatory"] = value; }
        }
		/// <summary>
		/// Method called on load event of the control.
		/// </summary>
		/// <param name="e"> Arguments sent with the event.</param>
		protected override void OnLoad(EventArgs e)
		{
			SetUIProperties() ; 
			base.OnLoad(e);
		}

		/// <summary>
		/// Method used to set the color schema and other UI properties as set in settings file.
		/// </summary>
		private	void SetUIProperties()
		{
            // The color comes from the TextBackColor setting in HTML notation, such as a #RRGGBB
            // value; a missing key makes the configuration lookup throw.
            BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_Text_BACK_COLOR_KEY)) ; 
        }
		#endregion UIPropertyHelperConstants

		/// <summary>
		/// Renders the contents of the control.
		/// </summary>
		/// <param name="writer"> Writer the contents are rendered to.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			// Writes an input element nested in a div as the contents.
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag(); 
			writer.RenderEndTag();
	
		}

		protected override void OnPreRender(EventArgs e) 
		{
            base.OnPreRender(e);
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateControl")) 
			{			
				Page.ClientScript.RegisterClientScriptBlock
					(typeof(Page), "ValidateControl",
                    "function ValidateText(ct1){var x=document.getElementById(ct1).value;var y=document.getElementById(ct1).value.length; if(x==\"\")alert('The field cannot be empty.Please enter a valid text');} ",
					true);
			
			}
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateTextbox")) 
            {
                // Only the first Setting_Dirty block registered on a page is kept, so this
                // version, which skips a missing element, applies only when a text box registers
                // before the other controls.
                Page.ClientScript.RegisterClientScriptBlock
                    (typeof(Page), "Setting_Dirty",
                    "function Setting_Dirty(ct1){if(document.getElementById(ct1) != null){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}}",
                    true);

            }
            if (!Page.ClientScript.IsClientScriptBlockRegistered("isNumberKey"))
            {
                Page.ClientScript.RegisterClientScriptBlock
                    (typeof(Page), "isNumberKey",
                    "function isNumberKey(evt){var charCode = (evt.which)?evt.which : event.keyCode;if ((charCode >= 34 && charCode <= 42) || (charCode > 62 && charCode < 96) || (charCode >= 44 && charCode <= 59) || (charCode > 96 && charCode < 125) || (charCode == 95) || (charCode == 8) || (charCode == 32) || (charCode == 13) || (charCode == 125)) return true; else return false;}",
                    true);
                    
            }
        
		}
		
		protected override void Render(HtmlTextWriter writer)  
        {
            checkValidText();
            // A read-only box renders just its filtered Text, with no input element, handlers or
            // _Dirty attribute.
            if (ReadOnly == true)
            {
                writer.Write(Text);
            }
            else
            {
                if (Mandatory == true)
                {
                    // ValidateText shows an alert when the field is left empty.
                    Attributes.Add("OnBlur", "ValidateText('" + this.ClientID + "')");
                   
                }

                // Keys are limited in the browser, and copy and paste are blocked so pasted text
                // can't get past that filter.
                Attributes.Add("onkeypress", "return isNumberKey(event)");
                Attributes.Add("oncopy", "return false");
                Attributes.Add("onpaste", "return false");

                // Added at render time. The handler looks the element up by its rendered id,
                // ClientID.
                Attributes.Add("onChange", "Setting_Dirty('" + this.ClientID + "')");
               
                base.Render(writer);
            }
          
            
        
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("_Dirty", "false");
        }
        protected void checkValidText()
        {
            string validText = String.Empty;

            int charCode;
            // Keeps only characters whose code falls in the isNumberKey ranges: 34-42, 44-59,
            // 63-95, 97-125 and 8, 13, 32. For example, a<b> becomes ab, since 60 and 62 fall
            // outside every range.
            foreach(char c in this.Text)
            {
                charCode=Convert.ToInt32(c);
                if ((charCode >= 34 && charCode <= 42) || (charCode > 62 && charCode < 96) || (charCode >= 44 && charCode <= 59) || (charCode > 96 && charCode < 125) || (charCode == 95) || (charCode == 8) || (charCode == 32) || (charCode == 13) || (charCode == 125))
                {
                    validText += c.ToString();
                }
            }
            // The filtered text is stored back, so what Render writes or shows is the filtered
            // value.
            this.Text = validText;
        }
    }

   

}
