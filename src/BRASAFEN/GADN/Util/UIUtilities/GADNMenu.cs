/*
 * Renders a menu as raw HTML: a stylesheet link and a script tag for the configured CSS and
 * JavaScript files, followed by the output of transforming an XML file with an XSL file. The four
 * file names get defaults in the constructor and are checked again just before rendering. The XML
 * and XSL are read from disk on every render.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;

namespace BRASAFEN.GADN.Util.UIUtilities
{
	[DefaultProperty("Text")]
	[ToolboxData("<{0}:GADNMenu runat=server></{0}:GADNMenu>")] // this is for toolbox in designer
	[Designer(typeof(MenuCtrlDesigner))]
	
	public class GADNMenu : System.Web.UI.WebControls.WebControl
	{
		string stylesheet;
		string scriptname;
		string xmlfilename;
		string xslfilename;

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("menu.css")]
		public string StylesheetName
		{
			get
			{
				return stylesheet;
			}

			set
			{
				stylesheet=value;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("menu.js")]
		public string ScriptName
		{
			get
			{
				return scriptname;
			}

			set
			{
				scriptname=value;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("menu.xml")]
		public string XmlFileName
		{
			get
			{
				return xmlfilename;
			}

			set
			{
				xmlfilename=value;
			}
		}

		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("menu.xsl")]
		public string XslFileName
		{
			get
			{
				return xslfilename;
			}

			set
			{
				xslfilename=value;
			}
		}

		public GADNMenu()
		{
			if(XmlFileName==null)
				XmlFileName="menu.xml";
			if(XslFileName==null)
				XslFileName="menu.xsl";
			if(ScriptName == null)
				ScriptName="menu.js";
			if(StylesheetName == null)
				StylesheetName="menu.css";
		}

		protected override void Render(HtmlTextWriter output)
		{
			
			// Names shorter than five characters (four for the script) fall back to the defaults;
			// for example an empty XmlFileName becomes menu.xml, while a.js is kept.
			if(XmlFileName.Length<5)
				XmlFileName="menu.xml";
			if(XslFileName.Length<5)
				XslFileName="menu.xsl";
			if(ScriptName.Length<4)
				ScriptName="menu.js";
			if(StylesheetName.Length<5)
				StylesheetName="menu.css";

			// Paths are resolved relative to the current request: the XML and XSL files to server
			// file paths, the script and stylesheet to URLs.
			string xmlfile = HttpContext.Current.Server.MapPath(XmlFileName);
			string xslfile = HttpContext.Current.Server.MapPath(XslFileName);
			string scriptfile = ResolveUrl(ScriptName);
			string stylesheetfile = ResolveUrl(StylesheetName);

			string newtext="<link rel=\"stylesheet\" type=\"text/css\" href=\"" +stylesheetfile +  "\">";
			newtext+="<script language=\"javascript\" src=\"" +scriptfile+"\"></script> ";

			XslTransform xslt = new XslTransform();
			xslt.Load(xslfile);
			XPathDocument doc = new XPathDocument(xmlfile );
			StringBuilder sb = new StringBuilder();
			StringWriter sw = new StringWriter(sb );
			// The transform uses no arguments or resolver, and its whole output is buffered into
			// the string before anything is written.
			xslt.Transform(doc, null, sw, null);
			newtext += sb.ToString();

			// The text is written unencoded, so the link, script and menu markup reach the page as
			// HTML.
			output.Write(newtext);

		}
	}
}
