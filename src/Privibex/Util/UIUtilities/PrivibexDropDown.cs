using System;
using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI;

namespace Privibex.Util.UIUtilities
{
    /// <summary>
    /// Displays a DropDown control whose first item is "Please select your " followed by the category.
    /// It inherits the system Dropdown control. In case the Category is not provided in the ascx or aspx file then
    /// the first item displays "Please select your [Empty]". It also marks itself as dirty when its
    /// selection is changed.
    /// </summary>
    [ToolboxData("<{0}:PrivibexDropDown runat=server></{0}:PrivibexDropDown>")]
    
    public class PrivibexDropDown : DropDownList
    {
        /// <summary>
        /// property which stores the category
        /// </summary>
        [Category("Behavior"),
     Localizable(true),
     DefaultValue("")]
        public String Category
        {
            get
            {
                String spCategory = (String)ViewState["Category"];
                // With no category set, the getter returns "[Empty]", so the first item reads
                // "Please select your [Empty]".
                return ((null == spCategory) ? ("[Empty]") : spCategory);
            }
            set
            {
                ViewState["Category"] = value;
            }
        }
        //Used to store the user defined selection to be concatenated 
        String default_Selection = "Please select your ";
        //private member to store index for dropdown
        int i = 0;
        /// <summary>
        /// when the ascx or aspx loads, it adds the user defined selection field(say[Please select your usertype]) 
        /// if it is not there already
        /// it also sets the first index to the [Please select your usertype]
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {

            // default_Selection is a field that accumulates on each call, so if OnLoad ran twice
            // on one instance the category would be appended twice.
            default_Selection = default_Selection + Category;
            // ListItem equality compares text and value, so the placeholder is inserted at index 0
            // only when it is absent; on a postback it survives in ViewState and is not added
            // again.
            if (!Items.Contains(new ListItem (default_Selection)))
                Items.Insert(0, new ListItem(default_Selection));
            base.OnLoad(e);
            
        }
        /// <summary>
        /// Adding an attribute dirty to the UI part of the control so that the validator can use it
        /// </summary>
        /// <param name="writer"></param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            // _Dirty is reset to "false" on every render; Setting_Dirty sets it to "true" on
            // change.
            writer.AddAttribute("_Dirty", "false");
        }
        /// <summary>
        /// this is where the js function is written. 
        /// It sets the js function Setting_Dirty if the control is changed.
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
        /// displays the UI part of the control 
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            //  Adding to javascript validation function when the 
            //  control is been added to the page
            this.Attributes.Add("onChange", "Setting_Dirty('" + this.ClientID + "')");
            //UI part of the control
            base.Render(writer);
        }
    }
}
