/*
 * Extends the standard checkbox so the browser can tell whether the user changed it: each rendered
 * box starts with a _Dirty attribute of false, and a click runs a page-level script that sets that
 * attribute to true.
 */
using System;
using System.ComponentModel.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace BRASAFEN.GADN.Util.UIUtilities
{
	[ToolboxData("<{0}:GADNCheckbox runat=server></{0}:GADNCheckbox>")]
	public class GADNCheckbox : System.Web.UI.WebControls.CheckBox
	{
		protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("_Dirty", "false");
        }

        protected override void OnPreRender(EventArgs e) 
        {
            base.OnPreRender(e);
             
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown")) 
            {
                // Registered under type Page and key Setting_Dirty, so ASP.NET keeps one script
                // block per page however many of these controls register it.
                Page.ClientScript.RegisterClientScriptBlock
                    (typeof(Page), "Setting_Dirty",
                    "function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",
                    true);
              
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // The element is found by its rendered id, ClientID.
            Attributes.Add("onclick", "Setting_Dirty('" + this.ClientID + "')");
            base.Render(writer);
           
        }
	}
}
