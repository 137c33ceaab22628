using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
    /// <summary>
    /// Custom web server control which encapsulates the functionality of standard
    /// .NET GridView control.
    /// The grid lines, borders and colours of the rows, the alternating rows
    /// and the header are taken from the application settings.
    /// </summary>
    [ToolboxData("<{0}:TCSMSFrameworkDataGrid runat=server></{0}:TCSMSFrameworkDataGrid>")]
    public class TCSMSFrameworkDataGrid:GridView
	{
		private const string _GRID_HEADER_BACK_COLOR_KEY = "GridHeaderBackColor";
		private const string _GRID_HEADER_FORE_COLOR_KEY = "GridHeaderForeColor"; 
		private const string _GRID_HEADER_BORDER_COLOR_KEY = "GridHeaderBorderColor";
		private const string _GRID_ITEM_BACK_COLOR_KEY = "GridItemBackColor"; 
		private const string _GRID_ITEM_FORE_COLOR_KEY = "GridItemForeColor"; 
		private const string _GRID_ITEM_BORDER_COLOR_KEY = "GridItemBorderColor";
		private const string _GRID_ALTR_ITEM_BACK_COLOR_KEY = "GridAltrItemBackColor"; 
		private const string _GRID_ALTR_ITEM_FORE_COLOR_KEY = "GridAltrItemForeColor"; 
		private const string _GRID_ALTR_ITEM_BORDER_COLOR_KEY = "GridAltrItemBorderColor";
		private const string _GRID_PAGER_BACK_COLOR_KEY = "GridPagerBackColor";

		/// <summary>
		/// This value is used to construct the text for the grid.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public string Text
		{
			// When no text is stored, the ID in brackets is returned, for example "[grid1]".
			get
			{
				String s = (String)ViewState["Text"];
				return((s == null)?"["+ID+"]":s);
			}

			set
			{
				ViewState["Text"] = value;
			}
		}
        
		/// <summary>
		/// This method will happen when the control loads. 
		/// The UI properties will be set.
		/// </summary>
		/// <param name="e">Event Arguments</param>
		protected override void OnLoad(EventArgs e)
		{  
			// Set the UI properties
			SetUIProperties();
			
			base.OnLoad (e);
		}

		/// <summary>
		/// This method is to set the UI properties.
		/// </summary>
		private void SetUIProperties()
		{
			AutoGenerateColumns = false;
			GridLines = GridLines.Both;
			// Each colour is read from application settings. ColorTranslator.FromHtml accepts
			// forms such as "#C0C0C0" or "Silver".
			BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));
			// The border colour is also written as a raw bordercolor attribute alongside the
			// style.
			Attributes.Add("bordercolor",ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));
			RowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BACK_COLOR_KEY));
			RowStyle.ForeColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_FORE_COLOR_KEY));
            RowStyle.BorderStyle = BorderStyle.Solid;
            RowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));
            // A border width given as "1" is parsed as 1 pixel.
            RowStyle.BorderWidth = new Unit("1");
            // Only the header back and border colours are applied here; the header fore colour,
            // alternating fore colour and pager key are not applied.
            HeaderStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_HEADER_BACK_COLOR_KEY));
			HeaderStyle.BorderStyle = BorderStyle.Solid;
			HeaderStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_HEADER_BORDER_COLOR_KEY));
			HeaderStyle.BorderWidth = new Unit("1");
			AlternatingRowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ALTR_ITEM_BACK_COLOR_KEY));
            AlternatingRowStyle.BorderStyle = BorderStyle.Solid;
            AlternatingRowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ALTR_ITEM_BORDER_COLOR_KEY));
            AlternatingRowStyle.BorderWidth = new Unit("1");
		}
	}
}
