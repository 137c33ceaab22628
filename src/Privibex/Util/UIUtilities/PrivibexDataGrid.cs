using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace Privibex.Util.UIUtilities
{
    /// <summary>
    /// Extends the datagrid object to have additional properties like corporate colors 
    /// that are automatically managed. These values are read from the appSettings section 
    /// of the application config file.
    /// </summary>
    [ToolboxData("<{0}:PrivibexDataGrid runat=server></{0}:PrivibexDataGrid>")]
    public class PrivibexDataGrid : GridView
    {
        /// <summary>
        /// These are appSettings key names; each value read must be a string that
        /// ColorTranslator.FromHtml accepts, such as "#336699" or a named color like "Navy".
        /// </summary>
        private const String _GRID_HEADER_BACK_COLOR_KEY = "GridHeaderBackColor";
        private const String _GRID_HEADER_FORE_COLOR_KEY = "GridHeaderForeColor";
        private const String _GRID_HEADER_BORDER_COLOR_KEY = "GridHeaderBorderColor";
        private const String _GRID_ITEM_BACK_COLOR_KEY = "GridItemBackColor";
        private const String _GRID_ITEM_FORE_COLOR_KEY = "GridItemForeColor";
        private const String _GRID_ITEM_BORDER_COLOR_KEY = "GridItemBorderColor";
        private const String _GRID_ALTR_ITEM_BACK_COLOR_KEY = "GridAltrItemBackColor";
        private const String _GRID_ALTR_ITEM_FORE_COLOR_KEY = "GridAltrItemForeColor";
        private const String _GRID_ALTR_ITEM_BORDER_COLOR_KEY = "GridAltrItemBorderColor";
        private const String _GRID_PAGER_BACK_COLOR_KEY = "GridPagerBackColor";

        #region Text

        [ Localizable(true)]
        [Bindable (true)]
        [Category ("Appearance")]
        [DefaultValue ("")]
        public string Text 
        {
            get 
            {
                string sText = (string) ViewState["Text"];
                // Only null falls back: with ID "grid1" and no Text set this returns "[grid1]",
                // while an explicitly stored empty string comes back empty.
                return ((null == sText) ? ("[" + this.ID + "]") : sText);
            }

            set 
            {
                ViewState["Text"] = value;
            }
        }
		#endregion
        
        #region Protected Methods
        protected override void OnLoad(EventArgs e)
        {
            //Setting corporate UI properties
            SetUIProperties();

            // Styling is applied first so the grid's Load handlers already see the configured
            // values; it reruns on each request, overwriting any of these style values set in
            // markup.
            base.OnLoad(e);
        }
		#endregion

        #region Private Methods
        private void SetUIProperties()
        {
            //  Set the data grid properties
            AutoGenerateColumns = false;
            GridLines = GridLines.Both;

            //  Get the UI parameters from the configuration
            BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));
            // The item border color is applied twice, as the BorderColor style and as a raw
            // bordercolor HTML attribute on the rendered tag.
            this.Attributes.Add("bordercolor", ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));

            this.RowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BACK_COLOR_KEY));
            this.RowStyle.ForeColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_FORE_COLOR_KEY));
            this.RowStyle.BorderStyle = BorderStyle.Solid;
            this.RowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation (_GRID_ITEM_BORDER_COLOR_KEY));
            // Unit("1") parses as one pixel; the same width is used for the row, header and
            // alternating-row borders.
            this.RowStyle.BorderWidth = new Unit("1");

            this.HeaderStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation (_GRID_HEADER_BACK_COLOR_KEY));
            this.HeaderStyle.BorderStyle = BorderStyle.Solid;
            this.HeaderStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation (_GRID_HEADER_BORDER_COLOR_KEY));
            this.HeaderStyle.BorderWidth = new Unit("1");
            
            this.AlternatingRowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation (_GRID_ALTR_ITEM_BACK_COLOR_KEY));
            this.AlternatingRowStyle.BorderStyle = BorderStyle.Solid;
            this.AlternatingRowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ALTR_ITEM_BORDER_COLOR_KEY));
            this.AlternatingRowStyle.BorderWidth = new Unit("1");
        }
        #endregion
    }
}
