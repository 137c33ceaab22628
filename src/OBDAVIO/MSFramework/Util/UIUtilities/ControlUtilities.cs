using System.Web.UI.WebControls;
using System.Configuration;

namespace OBDAVIO.MSFramework.Util.UIUtilities
{
	/// <summary>
	/// Helper methods shared by the controls.
	/// </summary>
	public class ControlUtilities
	{
		public ControlUtilities()
		{
		}
		/// <summary>
        /// Looks for the property value in the web.config 
        /// file for the specified key.
		/// </summary>
		/// <param name="configKey">The application setting key.</param>
		public static string GetConfigInformation(string configKey)
        {
            // A key missing from appSettings yields null, and ToString then throws
            // NullReferenceException.
            return ConfigurationSettings.AppSettings[configKey].ToString();
        } 
        
	}
}
