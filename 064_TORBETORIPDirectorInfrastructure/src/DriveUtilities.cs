/*
 * Returns the free space of a drive-letter path or a UNC share, using ulong.MaxValue (Invalid) to
 * signal failure. A drive path is resolved through DriveInfo on its first letter. A UNC path is
 * cut down to its server and share root and passed to the native GetDiskFreeSpaceEx. Anything
 * else, an empty path or an exception is logged and yields Invalid.
 */
using System;
using System.IO;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class DriveUtilities
    {
        private static bool IsADrive(string path)
        {
            // The path must be one character or have a colon second, and start with a letter. C,
            // c: and D:\data qualify, while 1: and \\srv do not.
            return ((path.Length == 1) ||
                (path.Length > 1 && path[1] == ':')) &&
                ((path[0] >= 'a' && path[0] <= 'z') || (path[0] >= 'A' && path[0] <= 'Z'));
        }
        private static string GetDrive(string path)
        {
            return path[0].ToString();
        }
        private static bool IsAShare(string path)
        {
            // A path like \\srv\share qualifies because its last backslash is past index 1. A bare
            // \\srv does not.
            return path.StartsWith(@"\\") && path.LastIndexOf('\\') > 1;
        }
        private static string GetShare(string path)
        {
            // For example, \\srv\share\dir splits into srv, share and dir and becomes
            // \\srv\share\. With fewer than two parts the result is null.
            string[] splitted = path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (splitted.Length > 1)
                return @"\\" + splitted[0] + "\\" + splitted[1] + "\\";
            return null;
        }

        /// <summary>
        /// A value that represents a failed operation
        /// </summary>
        public static readonly ulong Invalid = ulong.MaxValue;

        /// <summary>
        /// Retrieve disk free space
        /// </summary>
        /// <param name="drivePath">Drive or share whose free space is read</param>
        /// <returns>The available free space or the maximim unsigned integer value</returns>
        public static UInt64 GetAvailableSpace(string drivePath)
        {
            if (drivePath == null || drivePath.Length == 0)
            {
                LogManager.Instance.AddError("InfraLibrary", "GetAvailableSpace called with empty path");
                return Invalid;
            }

            try
            {
                if (IsADrive(drivePath))
                {
                    DriveInfo driveInfo = new DriveInfo(GetDrive(drivePath));
                    // DriveInfo.AvailableFreeSpace is a long that accounts for per-user disk
                    // quotas; here it is cast to the unsigned return type.
                    return (UInt64)driveInfo.AvailableFreeSpace;
                }
                else if (IsAShare(drivePath))
                {
                    ulong freeBytesAvailable = 0;
                    ulong totalNumberOfBytes = 0;
                    ulong totalNumberOfFreeBytes = 0;
                    bool result = NativeMethods.GetDiskFreeSpaceEx(
                        GetShare(drivePath), out freeBytesAvailable, 
                        out totalNumberOfBytes, out totalNumberOfFreeBytes);
                    if (result)
                    {
                        // This is the byte count available to the calling user, not the total free
                        // bytes returned alongside it.
                        return freeBytesAvailable;
                    }
                    // When the native call fails, its last error code is logged and control falls
                    // through to return Invalid.
                    string dumpLastError = NativeMethods.GetLastError().ToString();
                    LogManager.Instance.AddError("InfraLibrary", "GetAvailableSpace called on "+drivePath+" : "+dumpLastError);
                }
                else
                {
                    LogManager.Instance.AddError("InfraLibrary", "GetAvailableSpace called with a path which is not a drive "+drivePath);
                }
                return Invalid;
            }
            catch (Exception anyException)
            {
                LogManager.Instance.AddException(anyException);
                return Invalid;
            }
        }
    }
}
