using System.Configuration ;

namespace Privibex.Util.UIUtilities
{
    public class ControlUtilities
    {
        // Summary
        //  This method returns the configuration parameters.
        public static string GetConfigInformation(string configKey)
        {
            // This throws a NullReferenceException when the key is missing, because ToString is
            // called on the null lookup result.
            return ConfigurationSettings.AppSettings[configKey].ToString ();
        }
    }
}
