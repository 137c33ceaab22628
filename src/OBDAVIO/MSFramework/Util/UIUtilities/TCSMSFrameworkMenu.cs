/*
 * Renders a menu by running an XML file through an XSLT stylesheet and writing the result after a
 * stylesheet link and a script tag. Four file names are the only state. Each is defaulted in the
 * constructor and again at render time if it is too short. The XML and XSL names become server
 * file paths, while the script and stylesheet names become client URLs.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
    /// <summary>
    /// At design time, MenuCtrlDesigner supplies placeholder HTML instead of this Render output.
    /// </summary>
    [ToolboxData("<{0}:TCSMSFrameworkMenu runat=server></{0}:TCSMSFrameworkMenu>"),DefaultProperty("Text"),Designer(typeof(MenuCtrlDesigner))]
	public class TCSMSFrameworkMenu : System.Web.UI.WebControls.WebControl 
	{
		private string stylesheet;
		private string scriptname;
		private string xmlfilename;
		private string xslfilename;

		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("menu.css"),
		]
		public string StylesheetName 
		{
			get
			{
				return stylesheet;
			}
			set
			{
				stylesheet = value;
			}
		}

        [
		Bindable(true),
		Category("Appearance"),
		DefaultValue("menu.js")
		]
		public string ScriptName 
		{
			get
			{
				return scriptname;
			}
			set
			{
				scriptname = value;
			}
		}

		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("menu.xml")
		]
		public string XmlFileName 
		{
			get
			{
				return xmlfilename;
			}
			set
			{
				xmlfilename = value;
			}
		}

		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("menu.xsl")
		]
		public string XslFileName 
		{
			get
			{
				return xslfilename;
			}
			set
			{
				xslfilename = value;
			}
		}

		

		/// <summary>
		/// The backing fields start null, so every default is assigned here; the DefaultValue
		/// attributes do not set values.
		/// </summary>
		public TCSMSFrameworkMenu()
		{
			if(XmlFileName == null)
				XmlFileName = "menu.xml";
			if(XslFileName == null)
				XslFileName = "menu.xsl";
			if(ScriptName == null)
				ScriptName = "menu.js";
			if(StylesheetName == null)
				StylesheetName = "menu.css";
		}

		protected override void Render(HtmlTextWriter output)
		{
			// A name shorter than its threshold falls back to its default: "" or "m.x" (3 chars)
			// becomes "menu.xml", while "a.js" (4 chars) passes the script check.
			if(XmlFileName.Length<5)
				XmlFileName = "menu.xml";

			if(XslFileName.Length<5)
				XslFileName = "menu.xsl";

			if(ScriptName.Length<4)
				ScriptName = "menu.js";

			if(StylesheetName.Length<5)
				StylesheetName = "menu.css";

			string xmlfile, xslfile, scriptfile, cssfile,outputstring;

	
			// MapPath gives disk paths because XslTransform and XPathDocument read files, whereas
			// ResolveUrl gives browser URLs for the tags.
			xmlfile = HttpContext.Current.Server.MapPath(XmlFileName);
			xslfile = HttpContext.Current.Server.MapPath(XslFileName);
			scriptfile = ResolveUrl(ScriptName);
			cssfile = ResolveUrl(StylesheetName);


			outputstring="<link rel=\"stylesheet\" type=\"text/css\" href=\"" + cssfile + "\">";

			outputstring = outputstring + "<script language=\"javascript\" src=\"" + scriptfile + "\"></script> ";
			
			XslTransform xt = new XslTransform();
			xt.Load(xslfile);
			XPathDocument doc = new XPathDocument(xmlfile); 
			StringBuilder stringOutput = new StringBuilder();
			StringWriter stringTextWriter = new StringWriter(stringOutput);

			// The transform writes into stringOutput with no arguments or resolver, and that text
			// is appended after the link and script tags.
			xt.Transform(doc, null, stringTextWriter, null);
	    	                
			// convert the result to a string					
			outputstring += stringOutput.ToString();
			output.Write(outputstring);
		}
	}
}
