using System.Configuration;

namespace SilentImageUtilities
{
    /// <summary>
    /// The user's stored settings, read from the appSettings of the host program's .config file
    /// </summary>
    public class UserPrefs
    {
        private static UserPrefs instance = new UserPrefs();

        private UserPrefs()
        {
        }

        /// <summary>
        /// The one instance
        /// </summary>
        /// <returns></returns>
        public static UserPrefs GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The value stored under name, or defaultValue where there is none
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string Get(string name, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[name];
            return value ?? defaultValue;
        }
    }
}
