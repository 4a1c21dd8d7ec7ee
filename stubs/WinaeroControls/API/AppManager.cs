// Stand-in for the control library's settings store: strings kept in the registry under
// HKEY_CURRENT_USER.
namespace WinaeroControls.API
{
    using Microsoft.Win32;
    using System.Windows.Forms;

    public static class AppManager
    {
        private static string SettingsPath
        {
            get { return @"Software\Winaero.com\" + Application.ProductName; }
        }

        public static string GetSetting(string name, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsPath))
            {
                return key == null ? defaultValue : key.GetValue(name, defaultValue).ToString();
            }
        }

        public static void SetSetting(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsPath))
            {
                key.SetValue(name, value);
            }
        }
    }
}
