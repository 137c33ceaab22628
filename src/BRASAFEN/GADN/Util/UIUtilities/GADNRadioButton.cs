/*
 * Extends the radio button with the same change tracking as the checkbox: the input renders with
 * _Dirty false, and a click calls a page-level Setting_Dirty script that sets it to true.
 */
using System;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace BRASAFEN.GADN.Util.UIUtilities
{
	public class GADNRadioButton : System.Web.UI.WebControls.RadioButton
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
                // The block is shared with the other controls through type Page and key
                // Setting_Dirty, so only the first registration on a page is kept and it supplies
                // the function body.
                Page.ClientScript.RegisterClientScriptBlock
                    (typeof(Page), "Setting_Dirty",
                    "function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",
                    true);
              
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // The handler refers to the element by its rendered id, ClientID.
            Attributes.Add("onClick", "Setting_Dirty('" + this.ClientID + "')");
            base.Render(writer);
           
        }
	}
}
