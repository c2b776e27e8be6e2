/*
 * Checks which .NET Framework releases are installed, and at which service pack, by reading values
 * under HKEY_LOCAL_MACHINE. Each IsFX method asks RegistryTryGetValue for an install flag and
 * hands what it finds to IsInstalledValue. Each SP method goes through GetFXSpLevel, which reads
 * the SP value and turns any miss into 0. The class holds no state, so the methods can be called
 * in any order.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using Microsoft.Win32;
    using System;

    public static class FrameworkVersionRegistryHelper
    {
        private const string g_szNetfx20RegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727";
        private const string g_szNetfx30RegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup";
        private const string g_szNetfx30SpRegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v3.0";
        private const string g_szNetfx30RegValueName = "InstallSuccess";
        private const string g_szNetfx35RegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v3.5";
        private const string g_szNetfx40ClientRegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client";
        private const string g_szNetfx40FullRegKeyName = "Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full";
        private const string g_szNetfxStandardRegValueName = "Install";
        private const string g_szNetfxStandardSPxRegValueName = "SP";
        private const string g_szNetfxStandardVersionRegValueName = "Version";

        /// <summary>
        /// Looks up _value_name under the subkey _key_name of _root, or under _root itself when
        /// _key_name is null or empty. It returns true with the data only when a value of that name
        /// exists, matched without regard to case; an empty _value_name matches the key's unnamed
        /// default value. A missing subkey gives false with _value null, and a null root throws.
        /// </summary>
        public static bool RegistryTryGetValue(RegistryKey _root, string _key_name, string _value_name, out object _value)
        {
            if (_root == null)
                throw new ArgumentNullException("root");

            _value = null;
            RegistryKey registryKey = _root;
            if (!string.IsNullOrEmpty(_key_name))
                registryKey = _root.OpenSubKey(_key_name, false);
            if (registryKey == null)
                return false;
            try
            {
                foreach (string valueName in registryKey.GetValueNames())
                {
                    if (string.IsNullOrEmpty(valueName) && string.IsNullOrEmpty(_value_name) || valueName.Equals(_value_name, StringComparison.OrdinalIgnoreCase))
                    {
                        _value = registryKey.GetValue(_value_name);
                        return true;
                    }
                }
            }
            finally
            {
                if (registryKey != _root)
                    registryKey.Close();
            }
            return false;
        }

        /// <summary>
        /// True only for data that converts to the integer 1, so a DWORD 1 or the string "1"
        /// counts; null, other numbers and data that cannot convert all give false.
        /// </summary>
        private static bool IsInstalledValue(object _value)
        {
            try
            {
                return _value != null && Convert.ToInt32(_value) == 1;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsFX40FullInstalled()
        {
            object _value = null;
            return FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, "Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "Install", out _value) && IsInstalledValue(_value);
        }

        public static bool IsFX40ClientInstalled()
        {
            object _value = null;
            return FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, "Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client", "Install", out _value) && IsInstalledValue(_value);
        }

        public static bool IsFX35Installed()
        {
            object _value = null;
            return FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, "Software\\Microsoft\\NET Framework Setup\\NDP\\v3.5", "Install", out _value) && IsInstalledValue(_value);
        }

        public static bool IsFX30Installed()
        {
            object _value = null;
            // For 3.0 the InstallSuccess flag sits under the Setup subkey, while its SP value is read
            // from the v3.0 key itself.
            return FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, g_szNetfx30RegKeyName, g_szNetfx30RegValueName, out _value) && IsInstalledValue(_value);
        }

        public static bool IsFX20Installed()
        {
            object _value = null;
            return FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, "Software\\Microsoft\\NET Framework Setup\\NDP\\v2.0.50727", "Install", out _value) && IsInstalledValue(_value);
        }

        public static int GetFX40FullSPLevel()
        {
            return GetFXSpLevel("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full", "SP");
        }

        public static int GetFX40ClientSPLevel()
        {
            return FrameworkVersionRegistryHelper.GetFXSpLevel("Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Client", "SP");
        }

        public static int GetFX35SPLevel()
        {
            return FrameworkVersionRegistryHelper.GetFXSpLevel("Software\\Microsoft\\NET Framework Setup\\NDP\\v3.5", "SP");
        }

        public static int GetFX30SPLevel()
        {
            return FrameworkVersionRegistryHelper.GetFXSpLevel(g_szNetfx30SpRegKeyName, "SP");
        }

        public static int GetFX20SPLevel()
        {
            return FrameworkVersionRegistryHelper.GetFXSpLevel(g_szNetfx20RegKeyName, "SP");
        }

        /// <summary>
        /// Returns the SP value when it is a boxed int, as a DWORD is. A missing key or value, or
        /// data of another type such as a string, gives 0. A result of 0 therefore covers both no
        /// service pack and nothing installed, so pair it with the matching IsFX call to tell them
        /// apart.
        /// </summary>
        private static int GetFXSpLevel(string _regKeyName, string _regValueName)
        {
            object _value = null;
            if (! FrameworkVersionRegistryHelper.RegistryTryGetValue(Registry.LocalMachine, _regKeyName, _regValueName, out _value))
                return 0;
            try
            {
                return (int)_value;
            }
            catch
            {
                return 0;
            }
        }
    }
}
