using System;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Manage the display of the keys
    /// </summary>
    public static class KeysExtend
    {
        private static string s_LogType = "IPStructures";

        /// <summary>
        /// Extended method to get a readable display of the used keys
        /// </summary>
        /// <param name="_key">the used key</param>
        /// <returns>String with the key name</returns>
        public static string IPD_GetKeyName(this Keys _key)
        {
            try
            {
                // Isolate the keyCode
                Keys key = _key & Keys.KeyCode;
                // Digit and OEM punctuation keys are mapped through the native layout so the shown
                // character fits the keyboard; other keys use the enum name.
                if ((key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.OemSemicolon && key <= Keys.OemBackslash))
                {
                    try
                    {
                        return NativeMethods.VkToString((int)key);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Instance.AddException(ex);
                    }
                }
                return key.ToString();
            }
            catch (Exception ex)
            {
                LogManager.Instance.AddException(ex);
            }
            return string.Empty;
        }
    }
}
