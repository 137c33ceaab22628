/*
 * Reads a value from the appSettings configuration section by key; an absent key gives null, so
 * the ToString call throws.
 */
using System.Configuration;
using System.Drawing.Imaging ;
using System.Web.UI;
using System.Web.UI.WebControls ; 
using System.Security.Cryptography ; 
using System.Xml.XPath ; 
using System.Xml.Xsl ; 

namespace BRASAFEN.GADN.Util.UIUtilities
{
	public class ControlUtilities
	{

		public static string GetConfigInformation(string configKey)
		{
			return ConfigurationSettings.AppSettings[configKey].ToString() ;
		}

	

	}
}
