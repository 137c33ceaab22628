using System;
using System.Web;
using System.Web.UI;
using System.Drawing;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
    /// <summary>
    /// Custom web server control which encapsulates the functionality of the standard
    /// .NET Textbox control.
    /// Following are the new properties or enhanced to standard TextBox control.
    /// 1. Mandatory - Specify whether the control's value is mandatory or not. The
    /// control gets validated when the user moves out of the text box.
    /// 2. ReadOnly - Specify whether the control is enabled for data entry or not,
    /// instead of disabling the control.
    /// </summary>
    [ToolboxData("<{0}:TCSMSFrameworkTextBox runat=server></{0}:TCSMSFrameworkTextBox>"),DefaultProperty("Text")]
    public class TCSMSFrameworkTextBox : TextBox
    {
        private const string _Text_BACK_COLOR_KEY = "TextBackColor";
        
        [
		Category("Behavior"),
		DefaultValue(""),
		Localizable(true)
		]
		public string Text
		{
			// This hides TextBox.Text and stores its own ViewState entry. It returns "" when no
			// text is stored.
			get
			{
				String s = (String)ViewState["Text"];
				return((s == null)?String.Empty:s);
			}

			set
			{
				ViewState["Text"] = value;
			}
		}

        /// <summary>
        /// Readonly property of the text box
        /// </summary>
        public bool ReadOnly
		{
			get
			{
				return base.ReadOnly;
			}
			set
			{
				base.ReadOnly  =value;
			}
		}

		/// <summary>
		/// Mandatory property
		/// </summary>
		public bool Mandatory
		{
			get
			{
				// A missing entry reads as false.
				return ViewState["Mandatory"] != null && (bool)ViewState["Mandatory"];
			}
			set
			{
				ViewState["Mandatory"] =  value;
			}
		}	 
		/// <summary>
		/// This method will happen when the control loads. 
		/// The UI properties will be set.
		/// </summary>
		/// <param name="e">Event Arguments</param>
		protected override void OnLoad(EventArgs e)
		{  
			// Set the UI properties
			SetUIProperties();
			base.OnLoad (e);
		}
		/// <summary>
		/// This method is to set the UI properties.
		/// </summary>
		private void SetUIProperties()
		{
			// A missing key makes GetConfigInformation throw.
			BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_Text_BACK_COLOR_KEY));
		}
		/// <summary>
		/// Render the content
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderContents (HtmlTextWriter writer) 
		{
			// An empty input is written inside a div in place of the base content.
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.RenderEndTag();
		}
        
        /// <summary>
        /// Prerender event handler.
        /// </summary>
		/// <param name="e">Enevnt Args</param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// Register only ValidateControls
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("ValidateControl"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "ValidateControl", "function ValidateText(ct1){var x=document.getElementById(ct1).value;var y=document.getElementById(ct1).value.length; if(x==\"\")alert('The field cannot be empty.Please enter a valid text');} ",true);
			// Register the script that marks the control as changed
			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("ValidateTextbox"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page),"Setting_Dirty","function Setting_Dirty(ct1){if(document.getElementById(ct1) != null){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}}",true);
			
			//Register the javascript to filter only selected characters

			if (!this.Page.ClientScript.IsClientScriptBlockRegistered("isNumberKey"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "isNumberKey", "function isNumberKey(evt){var charCode = (evt.which)?evt.which : event.keyCode;if ((charCode >= 34 && charCode <= 42) || (charCode > 62 && charCode < 96) || (charCode >= 44 && charCode <= 59) || (charCode > 96 && charCode < 125) || (charCode == 95) || (charCode == 8) || (charCode == 32) || (charCode == 13) || (charCode == 125)) return true; else return false;}", true);	
		}
        
        /// <summary>
        /// Render method of the control.
        /// </summary>
        /// <param name="writer"></param>
		protected override void Render (HtmlTextWriter writer)
		{
			// Disallowed characters are stripped from Text before rendering. The characters
			// removed are those below 32 other than 8 and 13, 33, 43, 60 to 62, 96 and those from
			// 126 up.
			checkValidText();
			if(ReadOnly) 
			{
				// In read-only mode only the text is written, with no input element.
				writer.Write(Text);
			}
			else 
			{
				if(Mandatory)
				{
					this.Attributes.Add("OnBlur", "ValidateText('" + this.ClientID + "')");
				}
				this.Attributes.Add("onkeypress","return isNumberKey(event)");
				// Copy and paste are blocked, so the key filter cannot be bypassed by pasting.
				this.Attributes.Add("oncopy","return false");
				this.Attributes.Add("onpaste","return false");
				this.Attributes.Add("onChange","Setting_Dirty('" + this.ClientID + "')");	
				base.Render(writer);
			}
		}
		protected override void AddAttributesToRender (HtmlTextWriter writer)
		{
			base.AddAttributesToRender (writer);
			writer.AddAttribute ("_Dirty","false");
		}
		protected void checkValidText()
		{
			string validText = string.Empty;
			int charCode;
			CharEnumerator ce=Text.GetEnumerator();
			while(ce.MoveNext())
			{
				charCode=Convert.ToInt32(ce.Current);
				if ((charCode >= 34 && charCode <= 42) || (charCode > 62 && charCode < 96) || (charCode >= 44 && charCode <= 59) || (charCode > 96 && charCode < 125) || (charCode == 95) || (charCode == 8) || (charCode == 32) || (charCode == 13) || (charCode == 125))
					
				{
				validText = validText +ce.Current;
				}
			}
			
			// When every character is rejected, Text becomes empty.
			Text= validText;

		}
	}
}
