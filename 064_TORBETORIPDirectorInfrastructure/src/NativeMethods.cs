/*
 * Gathers the Win32 P/Invoke entries used by InfraLibrary and the structs they marshal: disk
 * space, handle and GDI object release, icon data, GUI resource counts, key-to-character mapping,
 * network drive connections, logon and token duplication, account lookup and LSA rights. The two
 * performance-counter methods are managed code over Stopwatch that keep the Win32 shape of a ref
 * argument and a bool result. Callers release what these calls hand out, such as tokens with
 * CloseHandle, bitmaps with DeleteObject and LSA handles with LsaClose.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// The Win32 calls of InfraLibrary (kernel32, user32, gdi32, mpr, advapi32). Windows only.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// The uiFlags value that makes GetGuiResources count the GDI objects of the process.
        /// </summary>
        public const int GR_GDIOBJECTS = 0;

        private const uint MAPVK_VK_TO_CHAR = 2;

        /// <summary>
        /// All three sizes come back in bytes; false means failure, with the cause kept for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);

        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();

        /// <summary>The high-resolution counter (kernel32's on Windows), read through Stopwatch, which is it there.</summary>
        public static bool QueryPerformanceCounter(ref long lpPerformanceCount)
        {
            // Unlike the Win32 call this cannot fail, so the result is always true; the difference
            // of two readings is in Stopwatch ticks.
            lpPerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
            return true;
        }

        public static bool QueryPerformanceFrequency(ref long lpFrequency)
        {
            // Counter ticks per second: 3,000,000 ticks at a frequency of 10,000,000 is 0.3
            // seconds.
            lpFrequency = System.Diagnostics.Stopwatch.Frequency;
            return true;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// On success the hbmMask and hbmColor bitmaps belong to the caller, who frees them with
        /// DeleteObject.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

        [DllImport("user32.dll")]
        public static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        [DllImport("user32.dll")]
        private static extern uint MapVirtualKey(uint uCode, uint uMapType);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Returns 0 on success or a Win32 error code directly, not a bool.
        /// </summary>
        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern uint WNetAddConnection3(IntPtr hwndOwner, ref NETRESOURCE lpNetResource, string lpPassword, string lpUserName, int dwFlags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        public static extern int WNetCancelConnection2(string lpName, int dwFlags, bool fForce);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool RevertToSelf();

        /// <summary>
        /// Returns nonzero on success, with phToken then holding a handle that the caller closes
        /// with CloseHandle.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int DuplicateToken(IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        public static extern bool LookupAccountName(string lpSystemName, string lpAccountName, IntPtr psid, ref int cbsid, StringBuilder domainName, ref int cbdomainLength, ref int use);

        /// <summary>
        /// The LSA calls return NTSTATUS values, which LsaNtStatusToWinError turns into Win32
        /// codes, 0 meaning success.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern uint LsaOpenPolicy(ref LSA_UNICODE_STRING SystemName, ref LSA_OBJECT_ATTRIBUTES ObjectAttributes, int DesiredAccess, out IntPtr PolicyHandle);

        [DllImport("advapi32.dll")]
        public static extern uint LsaAddAccountRights(IntPtr PolicyHandle, IntPtr AccountSid, LSA_UNICODE_STRING[] UserRights, int CountOfRights);

        [DllImport("advapi32.dll")]
        public static extern uint LsaNtStatusToWinError(uint status);

        [DllImport("advapi32.dll")]
        public static extern uint LsaClose(IntPtr ObjectHandle);

        [DllImport("advapi32.dll")]
        public static extern IntPtr FreeSid(IntPtr pSid);

        /// <summary>
        /// The character that a virtual key gives on the current keyboard layout.
        /// </summary>
        public static string VkToString(int _virtualKey)
        {
            // The mask drops the high bit that MapVirtualKey sets for dead keys; a key with no
            // character maps to 0, giving a one-character string holding NUL, not an empty string.
            return ((char)(MapVirtualKey((uint)_virtualKey, MAPVK_VK_TO_CHAR) & 0x7FFF)).ToString();
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct ICONINFO
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct NETRESOURCE
    {
        public enum Type : int
        {
            RESOURCETYPE_DISK = 1
        }

        public int dwScope;
        public Type dwType;
        public int dwDisplayType;
        public int dwUsage;
        public string lpLocalName;
        public string lpRemoteName;
        public string lpComment;
        public string lpProvider;
    }

    /// <summary>
    /// Length and MaximumLength count bytes, not characters: a 5-character name has Length 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct LSA_UNICODE_STRING
    {
        public UInt16 Length;
        public UInt16 MaximumLength;
        public IntPtr Buffer;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct LSA_OBJECT_ATTRIBUTES
    {
        public int Length;
        public IntPtr RootDirectory;
        public IntPtr ObjectName;
        public int Attributes;
        public IntPtr SecurityDescriptor;
        public IntPtr SecurityQualityOfService;
    }

    /// <summary>
    /// The Win32 constants that IPUsersUtilities passes.
    /// </summary>
    internal static class Enumerations
    {
        public enum LogonType
        {
            LOGON32_LOGON_INTERACTIVE = 2
        }

        public enum LogonProvider
        {
            LOGON32_PROVIDER_DEFAULT = 0
        }

        public enum ImpersonationLevel
        {
            SecurityImpersonation = 2
        }

        public enum ErrorNumberMimic : long
        {
            Success = 0
        }

        /// <summary>
        /// 0x10000 is the user-flags bit that keeps an account's password from expiring, combined
        /// with other flags by bitwise OR.
        /// </summary>
        public enum User_UserFlags
        {
            ADS_UF_DONT_EXPIRE_PASSWD = 0x10000
        }
    }
}
