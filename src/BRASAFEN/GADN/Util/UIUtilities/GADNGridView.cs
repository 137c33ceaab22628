using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace BRASAFEN.GADN.Util.UIUtilities
{
    /// <summary>
    /// Grid whose colours and borders come from application settings rather than from markup.
    /// </summary>
    [ToolboxData("<{0}:GADNGridView runat=server></{0}:GADNGridView>")]
	public class GADNGridView : System.Web.UI.WebControls.GridView
	{

		#region UIPropertyHelperConstants

		/// <summary>
		/// Setting name of the grid header back color
		/// </summary>
		private const string _GRID_HEADER_BACK_COLOR_KEY = "GridHeaderBackColor" ;

		/// <summary>
		/// Setting name of the grid header fore color
		/// </summary>
		private const string _GRID_HEADER_FORE_COLOR_KEY = "GridHeaderForeColor" ;

		/// <summary>
		/// Setting name of the grid header border color
		/// </summary>
		private const string _GRID_HEADER_BORDER_COLOR_KEY = "GridHeaderBorderColor" ;

		/// <summary>
		/// Setting name of the grid item back color
		/// </summary>
		private const string _GRID_ITEM_BACK_COLOR_KEY = "GridItemBackColor" ;

		/// <summary>
		/// Setting name of the grid item fore color
		/// </summary>
		private const string _GRID_ITEM_FORE_COLOR_KEY = "GridItemForeColor" ;

		/// <summary>
		/// Setting name of the grid item border color
		/// </summary>
		private const string _GRID_ITEM_BORDER_COLOR_KEY = "GridItemBorderColor" ;

		/// <summary>
		/// Setting name of the grid alternating item back color
		/// </summary>
		private const string _GRID_ALTR_ITEM_BACK_COLOR_KEY = "GridAltrItemBackColor" ;

		/// <summary>
		/// Setting name of the grid alternating item fore color
		/// </summary>
		private const string _GRID_ALTR_ITEM_FORE_COLOR_KEY = "GridAltrItemForeColor" ;

		/// <summary>
		/// Setting name of the grid alternating item border color
		/// </summary>
		private const string _GRID_ALTR_ITEM_BORDER_COLOR_KEY = "GridAltrItemBorderColor" ;

		/// <summary>
		/// Setting name of the grid pager back color
		/// </summary>
		private const string _GRID_PAGER_BACK_COLOR_KEY = "GridPagerBackColor" ;

		#endregion UIPropertyHelperConstants
		#region PrivateMemberVariables
		#endregion PrivateMemberVariables
		#region PublicProperties
		[ Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true) ] 
		public string Text
		{
			get
			{
				object text = ViewState["Text"] ;
				// With no Text set, the value is the control ID in brackets, e.g. "[grid1]".
				return((text == null) ? "[" + this.ID + "]" : (string)text ) ;
			}

			set
			{
				ViewState["Text"] = value ;  
			}
		}
		
		#endregion PublicProperties
		#region EventHandlers
		#endregion EventHandlers
		#region FrameworkIntializationAndMappingMethods
		/// <summary>
		/// Overriding the base onload event to set the UI properties from settings file
		/// </summary>
		/// <param name="e">The standard event arguments passed by the framework.</param>
		protected override void OnLoad(EventArgs e)
		{
			// Styling is applied before base.OnLoad on every load, so values from settings
			// override whatever the markup sets.
			SetUIProperties() ; 
			base.OnLoad (e);
		}
		#endregion FrameworkIntializationAndMappingMethods
		#region PublicMethods
		#endregion PublicMethods
		#region PrivateMethods
		
		/// <summary>
		/// A method to get the UI properties as stated in settings and apply them to the UI controls 
		/// </summary>
		private	void SetUIProperties()
		{
			// Columns are never generated automatically, so every page that uses this grid must
			// declare its columns.
			AutoGenerateColumns = false ; 
			GridLines = GridLines.Both;
			// Every key read here must be in appSettings. ColorTranslator.FromHtml takes HTML
			// forms such as "#336699" or named colours.
			BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY)) ;
			// The raw setting is also written as the HTML bordercolor attribute, so the colour is
			// the same in browsers that read that attribute.
			Attributes.Add("bordercolor" , ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY));
		
			RowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BACK_COLOR_KEY)) ; 
			RowStyle.ForeColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_FORE_COLOR_KEY)) ; 
			RowStyle.BorderStyle = BorderStyle.Solid ; 
			RowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ITEM_BORDER_COLOR_KEY)) ; 
			// One pixel. Header, row and alternating-row borders share this width so the lines
			// match.
			RowStyle.BorderWidth = new Unit("1") ; 

			HeaderStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_HEADER_BACK_COLOR_KEY)) ; 
			HeaderStyle.BorderStyle = BorderStyle.Solid ; 
			HeaderStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_HEADER_BORDER_COLOR_KEY)) ;  
			HeaderStyle.BorderWidth = new Unit("1") ; 
	
			// Alternating rows set only back and border colours. The fore colour comes from
			// RowStyle.
			AlternatingRowStyle.BackColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ALTR_ITEM_BACK_COLOR_KEY)) ;  
			AlternatingRowStyle.BorderStyle = BorderStyle.Solid ;  
			AlternatingRowStyle.BorderColor = ColorTranslator.FromHtml(ControlUtilities.GetConfigInformation(_GRID_ALTR_ITEM_BORDER_COLOR_KEY)) ;  
			AlternatingRowStyle.BorderWidth = new Unit("1") ;  
		}
		#endregion PrivateMethods
	}
}
