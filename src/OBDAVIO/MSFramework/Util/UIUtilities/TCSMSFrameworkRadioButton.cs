using System;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	/// The TCSMSFrameworkRadioButton is a custom server control,
	/// used to extend the default RadioButton control. TCSMSFrameworkRadioButton includes a few important extra features,
	/// developed. 
	/// </summary>

    /// <method name="AddAttributesToRender">
    /// Add extra attribute to mark the controls value has changed.
    /// <param name="writer">Current HtmlTextWriter.</param>
    ///</method>
    ///<method name="OnPreRender">
    ///Register the client side javascript.
    ///<param name="e">Event Arguments.</param>
    ///</method>
    /// <method name="Render">
    /// Render the radio button control
    /// <param name="writer">Current HtmlTextWriter.</param>
    ///</method>
	public class TCSMSFrameworkRadioButton : RadioButton
	{
		protected override void AddAttributesToRender (HtmlTextWriter writer)
		{
			// The base attributes are written first, so every render starts the control as
			// unchanged with _Dirty set to false.
			base.AddAttributesToRender (writer);
			writer.AddAttribute ("_Dirty","false");
		}		
		protected override void OnPreRender (EventArgs e)
		{
			base.OnPreRender (e);
			// The check is for the key "ValidateDropdown" while the block is registered under
			// "Setting_Dirty". Registration under the same type and key happens once per page, so
			// several controls still emit one function.
			if(!this.Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty","function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",true);
		}
		
		protected override void Render (HtmlTextWriter writer)
		{
			// The id passed to the script is the rendered client id, so getElementById finds the
			// element.
			this.Attributes.Add("onClick","Setting_Dirty('" + this.ClientID + "')");	
			base.Render (writer);
		}
	}
}
