/*
 * Wraps a LinkButton in a composite control that draws a background image, swaps it on hover, and
 * opens or posts to NavigateUrl. OnInit reads the control's properties once and builds the inner
 * button from them. CreateChildControls later adds that button. The properties must therefore be
 * set before Init, and the two methods must run in that order.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace BRASAFEN.GADN.Util.UIUtilities
{
	[DefaultProperty("Text"), 
	ToolboxData("<{0}:GADNLinkButton runat=server></{0}:GADNLinkButton>")]	
	public class GADNLinkButton : System.Web.UI.WebControls.WebControl, INamingContainer
	{

		/// <summary>
		/// Fallback sizes; a Unit built from an int is in pixels, so these are 100px and 20px.
		/// </summary>
		private Unit _Width = 100 ;
		private Unit _Height = 20 ;
		private Color _ForeColor = Color.Black ;
	
		private HorizontalAlign _TextHorizontalAlign = HorizontalAlign.Left ;
		private VerticalAlign _TextVerticalAlign = VerticalAlign.Middle ;
		
		private string _ID = "";
		private string _NavigateUrl = "";
		private TargetType _Target = TargetType._self ;
		private string _MouseOverImage ;
		private string _MouseOutImage ;

		private LinkButton _linkButton ;

		/// <summary>
		/// Member names are written straight into window.open as the target, so they must stay
		/// valid HTML target names.
		/// </summary>
		public enum TargetType
		{
			_blank , 
			_self
		}

		[ Bindable(true) , 
		Category("Appearance") , 
		DefaultValue(""),
		Localizable(true) ] 
		public string Text
		{
			get
			{
				string s = (string)ViewState["Text"] ; 
				return ((s == null) ? string.Empty : s) ;
			}

			set
			{
				ViewState["Text"] = value ; 
			}
		}

		[ Bindable(true) , 
		Category("Appearance") , 
		DefaultValue(""),
		Localizable(true) ] 
		public override System.Web.UI.WebControls.Unit Width
		{
			get
			{
				if(ViewState["Width"] != null)
				{
					Unit width = (Unit)ViewState["Width"] ; 
					// A stored width of zero falls back to the field, which the setter has also
					// updated.
					return((width == 0) ? _Width : width) ;
				}
				else
					return _Width ;
			}

			set
			{
				ViewState["Width"] = value ; 
				_Width = value ;           
			}
		}


		[ Bindable(true) , 
		Category("Appearance") , 
		DefaultValue(""),
		Localizable(true) ] 
		public override System.Web.UI.WebControls.Unit Height
		{
			get
			{
				// Height lives only in the field, not in view state, unlike Width.
				return _Height ;
			}

			set 
			{
				_Height = value;
			}
		}

		[ Bindable(true) , 
		Category("Appearance") , 
		DefaultValue(""),
		Localizable(true) ] 
		public System.Web.UI.WebControls.HorizontalAlign TextHorizontalAlign
		{
			get
			{
				return _TextHorizontalAlign ; 
			}

			set
			{
				_TextHorizontalAlign = value ; 
			}
		}

		[ Bindable(true) , 
		Category("Appearance") , 
		DefaultValue(""),
		Localizable(true) ] 
		public System.Web.UI.WebControls.VerticalAlign TextVerticalAlign
		{
			get
			{
				return _TextVerticalAlign ; 
			}

			set
			{
				_TextVerticalAlign = value ; 
			}
		}

		[ Bindable(true) , 
		Category("Default") , 
		DefaultValue(""),
		Localizable(true) ] 
		public string NavigateUrl
		{
			get
			{
				return _NavigateUrl ; 
			}

			set
			{
				_NavigateUrl = value ; 
			}
		}

		[ Bindable(true) , 
		Category("Default") , 
		DefaultValue(""),
		Localizable(true) ] 
		public TargetType Target
		{
			get
			{
				return _Target ; 
			}

			set
			{
				_Target = value ; 
			}
		}

		[ Browsable(true),
		Category("Button Images"),
		Description("Set path to mouseover image file."),
		Editor("System.Web.UI.Design.UrlEditor, System.Design",
		typeof(System.Drawing.Design.UITypeEditor)) ]

		public string MouseOverImage
		{
			get
			{
				return _MouseOverImage ; 
			}

			set
			{
				_MouseOverImage = value ; 
			}
		}


		[ Browsable(true),
		Category("Button Images"),
		Description("Set path to mouseout image file."),
		Editor("System.Web.UI.Design.UrlEditor, System.Design",
		typeof(System.Drawing.Design.UITypeEditor)) ]

		public string MouseOutImage
		{
			get
			{
				return _MouseOutImage ; 
			}

			set
			{
				_MouseOutImage = value ; 
			}
		}

		protected override void OnInit(EventArgs e)
		{

			string style = 
				"background-image:url('" + MouseOutImage + "'); " +
				"text-align:" + TextHorizontalAlign + "; " ;

			// For middle alignment the line height equals the control height, e.g. Height 20 gives
			// line-height:20px.
			if(TextVerticalAlign == VerticalAlign.Middle)
				style = style + "line-height:" + Height.ToString() + "; " ; 

			string sWindowEvent = "" ; 

			// Without a NavigateUrl no window.open call is attached and onclick is an empty
			// string.
			if(NavigateUrl != string.Empty)
			{
				sWindowEvent = "window.open('" + NavigateUrl + "', '" + Target + "')" ; 
			}

			_linkButton = new LinkButton() ; 
			// The inner button reuses this control's ID; since this control is a naming container,
			// the two rendered ids still differ.
			_linkButton.ID = ID ; 
			_linkButton.Attributes.Add("style" ,  style)  ; 
			// The hover scripts set the background of the element that raised the event.
			_linkButton.Attributes.Add("onmouseover" , "this.style.backgroundImage = 'url(" + MouseOverImage + ")';") ; 
			_linkButton.Attributes.Add("onmouseout" , "this.style.backgroundImage = 'url(" + MouseOutImage + ")';") ; 
			_linkButton.Attributes.Add("onclick" , sWindowEvent); 

			// For _self the button also posts to NavigateUrl; for _blank only the window.open call
			// navigates.
			if(Target == TargetType._self)
				_linkButton.PostBackUrl = NavigateUrl ;

			_linkButton.Width = Width ; 
			_linkButton.Height = Height; 
			_linkButton.Font.Underline = false ; 
			// Uses the inherited ForeColor property, not the _ForeColor field.
			_linkButton.ForeColor = ForeColor ; 
			_linkButton.Text = Text ;

			base.OnInit(e);
		}

		protected override void CreateChildControls()
		{
			Controls.Add(_linkButton) ; 
			// Child view state is discarded, so the inner button takes its values from OnInit on
			// every request.
			ClearChildViewState() ; 
			base.CreateChildControls () ; 
		}

	}
}
