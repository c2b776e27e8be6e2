using System;
using System.Runtime.InteropServices;

namespace RenlaNix
{
    /// <summary>
    /// Windows networking calls (mpr.dll) used to log on to and leave a share.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// dwFlags of WNetCancelConnection2.
        /// </summary>
        public enum WNetCancelConnectionFlags : uint
        {
            ZERO = 0,
            CONNECT_UPDATE_PROFILE = 0x00000001
        }

        /// <summary>
        /// Connects to a network resource with the given credentials; 0 on success, else a Windows
        /// error code.
        /// </summary>
        [DllImport("mpr.dll")]
        public static extern uint WNetAddConnection3(IntPtr hwndOwner, ref NETRESOURCE lpNetResource, string lpPassword, string lpUserName, uint dwFlags);

        [DllImport("mpr.dll")]
        public static extern uint WNetCancelConnection2(string lpName, WNetCancelConnectionFlags dwFlags, bool fForce);
    }
}
