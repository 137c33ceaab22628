using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI.HtmlControls ;

namespace Privibex.Util.UIUtilities
{
    /// <summary>
    /// Displays a check box control.
    /// This control inherits the system check box control
    /// and marks itself as dirty when it is clicked.
    /// </summary>
    [ToolboxData("<{0}:PrivibexCheckbox runat=server></{0}:PrivibexCheckbox>")]

    public class PrivibexCheckbox : CheckBox
    {
      /// <summary>
      ///  A new attribute dirty is added to the UI of the control 
      ///  This needs to be there when this control is used as a validation control for UI
        /// </summary>
        /// <param name="writer"></param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            // The _Dirty attribute starts as "false" on every render; client script flips it to
            // "true" on click, so after a postback it begins clean again.
            writer.AddAttribute("_Dirty", "false");
        }
        /// <summary>
        /// write down the javascript used for control validation
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            //add javascript validated for control once
            if (!Page.ClientScript.IsClientScriptBlockRegistered("ValidateDropdown"))
                Page.ClientScript.RegisterClientScriptBlock(typeof(System.Web.UI.Page), "Setting_Dirty", "function Setting_Dirty(ct1)" +
                    "{document.getElementById(ct1).setAttribute(\"_Dirty\",\"true\");}", true);
        }
        /// <summary>
        /// render the UI of the control 
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
                //  Adding to javascript validation function when the 
                //  control is been added to the page
          this.Attributes.Add("onclick", "Setting_Dirty('" + this.ClientID + "')");
            //UI part of the control
            base.Render(writer);
         
            }
        }
    }
