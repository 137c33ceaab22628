/*
 * Supplies design-time rendering for the menu control: the designer shows a fixed placeholder box
 * instead of running the XSL transform, and Initialize keeps the component cast to GADNMenu, which
 * throws for any other component type.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Xsl;


namespace BRASAFEN.GADN.Util.UIUtilities
{
	public class MenuCtrlDesigner : ControlDesigner
	{
		GADNMenu menuctrl;
		public MenuCtrlDesigner()
		{
		}
		public override string GetDesignTimeHtml()
		{
			return "<div id='div1' style='align: center; COLOR:Blue; valign: middle; background-color:FFCC66;border-width:2px;' >Menu Table Here</div>";
		}

		public override void Initialize (IComponent component)
		{
			menuctrl = (GADNMenu)component;
			base.Initialize (component);
		}
	}
}
