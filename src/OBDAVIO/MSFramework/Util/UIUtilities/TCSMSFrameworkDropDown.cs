using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	/// The TCSMSFrameworkDropdown is a custom server control,
	/// used to extend the default dropdownlist control. TCSMSFrameworkDropdown includes a few important extra features,
	/// and many UI elements have been standardized. 
	/// </summary>
	/// 
	/// <method name="AddAttributesToRender">
	/// Add extra attribute to mark the controls value has changed.
	/// <param name="writer">Current HtmlTextWriter.</param>
	///</method>
	///<method name="OnPreRender">
	///Register the client side javascript.
	///<param name="e">Event Arguments.</param>
	///</method>
	/// <method name="Render">
	/// Render the dropdown control
	/// <param name="writer">Current HtmlTextWriter.</param>
	///</method>
    [ToolboxData("<{0}:TCSMSFrameworkDropDown runat=server></{0}:TCSMSFrameworkDropDown>")]
    public class TCSMSFrameworkDropDown:DropDownList
	{
		/// <summary>
		/// The category is appended to this prefix, for example "Please select your " plus "City".
		/// </summary>
		private string default_Selection = "Please select your ";
		private int i=0;

        [
		Category("Behavior"),
		DefaultValue(""),
		Localizable(true)
		]
		public string Category
		{
			get
			{
				String s = (String)ViewState["Category"];
				// When no category is set, "[Empty]" is returned, giving "Please select your
				// [Empty]".
				return((s == null)?"[Empty]":s);
			}

			set
			{
				ViewState["Category"] = value;
			}
		}
        
		protected override void OnLoad (EventArgs e)
		{
			// Set up the default string with category.
			default_Selection += Category;

			// Insert the default string, if it is not already there.
			if(!(this.Items.Contains(new ListItem(default_Selection))))
				this.Items.Insert(0,new ListItem(default_Selection));
			
			base.OnLoad (e);
		}
		protected override void AddAttributesToRender (HtmlTextWriter writer)
		{
			base.AddAttributesToRender (writer);
			writer.AddAttribute ("_Dirty","false");
		}		
		/// <summary>
		/// OnPreRender calls the base method, then registers the script.
		/// </summary>
		protected override void OnPreRender (EventArgs e)
		{
			base.OnPreRender (e);
			if(!this.Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty","function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",true);
		}
		
		protected override void Render (HtmlTextWriter writer)
		{
		
			// The drop-down uses onChange, unlike the click handlers of the check box and radio
			// button.
			this.Attributes.Add("onChange","Setting_Dirty('" + this.ClientID + "')");	
			base.Render (writer);
		}
	}
}
