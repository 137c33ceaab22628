using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	///		Link button with mouseover and mouseout background images.
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:TCSMSFrameworkLinkButton runat=server></{0}:TCSMSFrameworkLinkButton>")
	]
	public class TCSMSFrameworkLinkButton : WebControl, INamingContainer{
		private Unit _Width = 100;
		private Unit _Height = 20;
		private Color _ForeColor = Color.Black;
		private string _MouseOverImage,_MouseOutImage;
		private HorizontalAlign _TextHorizontalAlign = HorizontalAlign.Left;
		private VerticalAlign _TextVerticalAlign = VerticalAlign.Middle;
		private string _ID = "";
		private LinkButton _linkButton;
		private string _NavigateUrl = "";
		private TargetType _Target = TargetType._self;

		/// <summary>
		/// This value is used to construct the text for the LinkButton.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public string Text
		{
			get
			{
				String s = (String)ViewState["Text"];
				return((s == null) ? string.Empty : s);
			}

			set
			{
				ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// This value is used to construct the width of the LinkButton.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public override Unit Width
		{
			get
			{
				if(ViewState["Width"] != null)
				{
					Unit width = (Unit) ViewState["Width"];
					// A stored width of zero falls back to the field default of 100.
					return (width == 0 ? _Width : width);
				}
				else
					return (_Width);
			}
			set
			{
				ViewState["Width"] = value;
				_Width = value;
			}
		}

		/// <summary>
		/// This value is used to construct the height of the LinkButton.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public override Unit Height
		{
			get
			{
				return (_Height);
			}

			set
			{
				_Height = value;
			}
		}

		/// <summary>
		/// This value is used to construct the text alignment for the LinkButton.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public HorizontalAlign TextHorizontalAlign
		{
			get
			{
				return(_TextHorizontalAlign);
			}
			set
			{
				_TextHorizontalAlign = value;
			}
		}

		/// <summary>
		/// This value is used to construct the text alignment for the LinkButton.
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue(""),
		Localizable(true)
		]
		public VerticalAlign TextVerticalAlign
		{
			get
			{
				return(_TextVerticalAlign);
			}
			set
			{
				_TextVerticalAlign = value;
			}
		}
				
		/// <summary>
		/// NavigateUrl is a property that is used to set the url to navigate to when the hyperlink is clicked.
		/// </summary>
		[
		Bindable(true),
		Category("Default"),
		DefaultValue(""),
		Localizable(true)
		]
		public string NavigateUrl
		{
			get
			{
				return(_NavigateUrl);
			}
			set
			{
				_NavigateUrl = value;
			}
		}
        /// <summary>
		/// Type of the target to be used "_blank","_self"
		/// </summary>
		[
		Bindable(true),
		Category("Default"),
		DefaultValue(""),
		Localizable(true)
		]
		public TargetType Target
		{
			get
			{
				return(_Target);
			}
			set
			{
				_Target = value;
			}
		}	
		/// <summary>
		/// Path of the image on mouseover 
		/// </summary>
		[
		Category("Button Images"),
		Browsable(true),
		Description("Set path to mouseover image file."),
		Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseOverImage
		{
			get
			{
				return(_MouseOverImage);
			}
			set
			{
				_MouseOverImage = value;
			}
		}
		/// <summary>
		/// Path of the image on mouseout 
		/// </summary>
		[
		Category("Button Images"),
		Browsable(true),
		Description("Set path to mouseout image file."),
		Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string MouseOutImage
		{
			get
			{
				return(_MouseOutImage);
			}
			set
			{
				_MouseOutImage = value;
			}
		}

		/// <summary>
		/// Raises the Init event at server-side.Creates the child controls within the LinkButton.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data</param>
		protected override void OnInit(EventArgs e)
		{			
			// The style is built from property values as they stand at Init, so changes made after
			// Init do not reach the child button.
			String style = "background-image:url('" + MouseOutImage + "'); text-align:"+TextHorizontalAlign+"; ";

			// With middle vertical alignment, the line height is set to the control height to
			// centre one line of text.
			if(TextVerticalAlign== VerticalAlign.Middle) 
				style += "line-height:" + Height.ToString() + "; ";
				
			String newWindow = "";
			
			// A window.open call is added only when NavigateUrl is not empty. Otherwise the
			// onclick handler is an empty string.
			if(NavigateUrl != string.Empty)
				newWindow = "window.open('" +  NavigateUrl + "', '" + Target.ToString() + "')";   
			
			
			_linkButton  = new LinkButton();
			// The child takes the outer control's ID inside its naming container; the mouse
			// handlers set the background of the element that raised the event.
			_linkButton.ID = this.ID;
			_linkButton.Attributes.Add("style", style);
			_linkButton.Attributes.Add("onmouseover","this.style.backgroundImage = 'url(" + MouseOverImage + ")';");
			_linkButton.Attributes.Add("onmouseout","this.style.backgroundImage = 'url(" + MouseOutImage + ")';");  
			_linkButton.Attributes.Add("onclick", newWindow);
			
			// A same-window target posts back to NavigateUrl, while a new-window target only opens
			// the window from script.
			if(Target == TargetType._self)
				_linkButton.PostBackUrl = NavigateUrl;
				
			_linkButton.Width = Width;
			_linkButton.Height = Height;
			_linkButton.Font.Underline = false;
			_linkButton.ForeColor = ForeColor;
			_linkButton.Text = Text;

			base.OnInit(e);
		}

        /// <summary>
        /// Raises CreateChildControls Event of Control class.
        /// </summary>
		protected override void CreateChildControls()
		{
			Controls.Add(_linkButton);

			// Child view state is cleared after the child is added, so it keeps only what OnInit
			// set.
			ClearChildViewState();
			base.CreateChildControls ();
		}
		public enum TargetType{_blank, _self}	
	}
}
