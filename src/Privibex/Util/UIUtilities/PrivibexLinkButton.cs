using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing.Design;

namespace Privibex.Util.UIUtilities
{	
    /// <summary>This control returns a mouse over button with a post back.</summary>
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:PrivibexLinkButton runat=server></{0}:PrivibexLinkButton>")]
    public class PrivibexLinkButton : WebControl, INamingContainer
    {
        //************PRIVATE FIELDS**************
        private Unit _Width = 100;

        /// <summary>
        /// The default size is 100 by 20; these defaults are returned until a value is set.
        /// </summary>
        private Unit _Height = 20;

        private System.Drawing.Color _ForeColor = System.Drawing.Color.Black;

        private HorizontalAlign _TextHorizontalAlign = HorizontalAlign.Left;

        private VerticalAlign _TextVerticalAlign = VerticalAlign.Middle;

        private string _ID = "";

        private string _NavigateUrl = "";

        /// <summary>
        /// The target defaults to _self, which makes a click post back to NavigateUrl rather than
        /// open a new window.
        /// </summary>
        private TargetType _Target = TargetType._self;

        private string _MouseOverImage;

        private string _MouseOutImage;

        private LinkButton _linkButton;

        //************PUBLIC FIELDS ***************
        public enum TargetType
        {
            // Summary:
            //     The content is rendered in a new window without any frames.
            _blank = 0,
            //
            // Summary:
            //     The content is rendered in the frame that contains the link.
            _self = 1,
        }

        //************PUBLIC PROPERTIES ***************
        /// <summary>Gets or sets the text caption of the button.</summary>
        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Text
        {
            get
            {
                string text = (string)ViewState["Text"];
                return (null == text ? string.Empty : text);
            }
            set
            {
                ViewState["Text"] = value;
            }
        }

        /// <summary>Gets or sets the width of a button control.</summary>
        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public override Unit Width
        {
            get
            {
                if (ViewState["Width"] != null)
                {
                    Unit width = (Unit)ViewState["Width"];
                    // A stored width of 0 is treated as unset and falls back to the field value,
                    // so Width cannot be set to zero.
                    return (width == 0 ? _Width : width);
                }
                else
                    return _Width;
            }

            set
            {
                ViewState["Width"] = value;
                _Width = value;
            }
        }

        /// <summary>Gets or sets the height of a button control.</summary>
        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public override Unit Height
        {
            get
            {
                // Height, unlike Width, is held only in the field and not in ViewState, so a value
                // set in code is not kept across postbacks.
                return _Height;
            }

            set
            {
                _Height = value;
            }
        }

        /// <summary>Gets or sets the horizontal alignment of the text in a button control.</summary>
        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public HorizontalAlign TextHorizontalAlign
        {
            get
            {
                return _TextHorizontalAlign;
            }

            set
            {
                _TextHorizontalAlign = value;
            }
        }

        /// <summary>Gets or sets the vertical alignment of the text in a button control.</summary>
        [Localizable(true)]
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public VerticalAlign TextVerticalAlign
        {
            get
            {
                return _TextVerticalAlign;
            }

            set
            {
                _TextVerticalAlign = value;
            }
        }

        [Localizable(true)]
        [Bindable(true)]
        [Category("Default")]
        [DefaultValue("")]
        public String NavigateUrl
        {
            get
            {
                return _NavigateUrl;
            }

            set
            {
                _NavigateUrl = value;
            }
        }

        [Localizable(true)]
        [Bindable(true)]
        [Category("Default")]
        [DefaultValue("")]
        public TargetType Target
        {
            get
            {
                return _Target;
            }

            set
            {
                _Target = value;
            }
        }

        /// <summary>Gets or sets the URL of the image to be used as the mouse over image.</summary>
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor)),
        Description("Set path to mouseover image file."),
        Category("Button Images"), Browsable(true)]
        public string MouseOverImage
        {
            get 
            {
                return _MouseOverImage;
            }
            set
            {
                _MouseOverImage = value;
            }
        }

        /// <summary>Gets or sets the URL of the image to be used as the mouse out image.</summary>
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor)),
        Description("Set path to mouseout image file."), 
        Category("Button Images"), Browsable(true)]
        public string MouseOutImage
        {
            get 
            {
                return _MouseOutImage;
            }
            set
            {
                _MouseOutImage = value;
            }
        }

        //************PROTECTED METHODS ***************
        protected override void OnInit(EventArgs e)
        {
            
            // The style string embeds TextHorizontalAlign by its enum name, for example
            // "text-align:Left; ".
            string button_style = "background-image:url('" + MouseOutImage + "'); " + "text-align:" + TextHorizontalAlign + "; ";

            // Vertical centring is done by setting line-height equal to the height, for example
            // "line-height:20px;" for the default height of 20.
            if (TextVerticalAlign == VerticalAlign.Middle)
                button_style += "line-height:" + Height.ToString() + "; ";

            string window_open = "";

            // window.open is added only when a URL is given; the Target enum name, "_blank" or
            // "_self", becomes the window name.
            if (NavigateUrl != string.Empty)
                window_open = "window.open('" + NavigateUrl + "', '" + Target + "')";


            // The inner button is built in OnInit from property values, so properties must already
            // be set by markup at this point; later changes in code are not copied over.
            _linkButton = new LinkButton();
            // The inner button takes the outer ID inside this control's naming container; the
            // mouse-over script sets the background of the element that raised the event.
            _linkButton.ID = this.ID;
            _linkButton.Attributes.Add("style", button_style);
            _linkButton.Attributes.Add("onmouseover", "this.style.backgroundImage = " + "'url(" + MouseOverImage + ")';");
            _linkButton.Attributes.Add("onmouseout", "this.style.backgroundImage = " + "'url(" + MouseOutImage + ")';");
            _linkButton.Attributes.Add("onclick", window_open);

            // For _self, PostBackUrl is also set, so a click both runs window.open and posts to
            // the URL.
            if (Target == TargetType._self)
                _linkButton.PostBackUrl = NavigateUrl;


            _linkButton.Width = this.Width;
            _linkButton.Height = this.Height;
            _linkButton.Font.Underline = false;
            _linkButton.ForeColor = this.ForeColor;
            _linkButton.Text = this.Text;
            base.OnInit(e);
        }

        protected override void CreateChildControls()
        {

            Controls.Add(_linkButton);

            // Child view state is cleared after the button is added, so the inner button keeps no
            // state of its own between postbacks; it is rebuilt each time from the outer
            // properties.
            ClearChildViewState();

            base.CreateChildControls();
        }
    }
}
