/*
 * Extends the drop-down list in two ways. It adds a leading prompt item built from the Category
 * property. It also adds the same _Dirty tracking as the checkbox: the element renders with _Dirty
 * false, and a change event calls Setting_Dirty to mark it true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
[assembly: TagPrefix("BRASAFEN.GADN.Util.UIUtilities", "CSC")]

namespace BRASAFEN.GADN.Util.UIUtilities
{
    [ToolboxData("<{0}:GADNDropDown runat=server></{0}:GADNDropDown>")]
	public class GADNDropDown : System.Web.UI.WebControls.DropDownList
	{
		

		/// <summary>
		/// Prompt prefix; OnLoad appends Category to this per-instance field.
		/// </summary>
		private string default_Selection="Please select your ";
         private int i=0;
		[Localizable(true)]
		[Category("Behavior")]
		[DefaultValue("")]

		public string Category
		{
			get
			{
				string s = (string)ViewState["Category"];
				// An unset Category reads as [Empty], so the prompt then becomes Please select
				// your [Empty].
				return ((s == null) ? "[Empty]" : s);
			}

			set
			{
				ViewState["Category"] = value;
			}
		}
        protected override void OnLoad(EventArgs e)
        {
            default_Selection+=this.Category;
            // A new ListItem built from text alone equals an existing item with that text as both
            // text and value, so the prompt is inserted at index 0 only when the list does not
            // already hold it.
            if(!this.Items.Contains(new ListItem(default_Selection)))
            this.Items.Insert(0,new ListItem(default_Selection));
            base.OnLoad(e); 
        }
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
                Page.ClientScript.RegisterClientScriptBlock
                    (typeof(Page), "Setting_Dirty",
                    "function Setting_Dirty(ct1){document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}",
                    true);
              
            }
        }
        protected override void Render(HtmlTextWriter writer)
        {
            // The script looks the element up by the ID passed here, its rendered id ClientID.
            Attributes.Add("onChange", "Setting_Dirty('" + this.ClientID + "')");
            base.Render(writer);
           
        }

    }

}
