using System;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	/// The TCSMSFrameworkCheckbox is a custom server control,
	/// used to extend the default checkbox control. TCSMSFrameworkCheckbox includes a few important extra features,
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
    /// Render the checkbox control
    /// <param name="writer">Current HtmlTextWriter.</param>
    ///</method>
	[ToolboxData("<{0}:TCSMSFrameworkCheckbox runat=server></{0}:TCSMSFrameworkCheckbox>")]
	public class TCSMSFrameworkCheckbox : CheckBox
	{
		protected override void AddAttributesToRender (HtmlTextWriter writer)
		{
			// Writing _Dirty after the base attributes marks the box as unchanged on each render.
			base.AddAttributesToRender (writer);
			writer.AddAttribute ("_Dirty","false");
		}		
		protected override void OnPreRender (EventArgs e)
		{
			base.OnPreRender (e);
			// The key tested is "ValidateDropdown", while the block is registered as
			// "Setting_Dirty". Duplicate registrations under the same type and key are ignored.
			if(!this.Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown"))
				this.Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty","function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",true);
		}
		
		protected override void Render (HtmlTextWriter writer)
		{
			// The element is found by its rendered client id.
			this.Attributes.Add("onclick","Setting_Dirty('" + this.ClientID + "')");	
			base.Render (writer);
		}
	}
}
