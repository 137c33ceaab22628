using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;
using System.Web.UI.HtmlControls;

namespace Privibex.Util.UIUtilities
{
    /// <summary>
    /// Radio button that marks itself dirty on click, in the same way as PrivibexCheckbox.
    /// </summary>
    public class PrivibexRadioButton : RadioButton
    {

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute("_Dirty", "false");
        }
        protected override void OnPreRender(EventArgs e)
        {            //add javascript validated for control once
            base.OnPreRender(e);
            // Registration uses the shared key "Setting_Dirty" with type Page, so a function
            // already registered by another control on the page is not written twice.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown"))
                Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty", "function Setting_Dirty(ct1)" +
                    "{document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}", true);
        }
        //  Render the UI of the control
        protected override void Render(HtmlTextWriter writer)
        {
            // The client lookup uses the rendered id, ClientID.
            this.Attributes.Add("onClick", "Setting_Dirty('" + this.ClientID + "')");
            base.Render(writer);

        }
    }
}
