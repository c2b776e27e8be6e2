/*
 * Holds static directory slots for the product's components, plus two helpers that look up a child
 * directory or file of a base directory by search pattern. The static constructor assigns nothing,
 * so every field stays null until other code sets it. Both helpers return the first entry the
 * lookup gives back, or null when nothing matches, and they turn any exception into null.
 */
using System;
using System.IO;

namespace RemoteProtocol
{
    public class Paths
    {

        #region Members

        static public DirectoryInfo BaseDir;
        static public DirectoryInfo IPDirectorDir;
        static public DirectoryInfo SynchroDBDir;
        static public DirectoryInfo RoutageDir;
        static public DirectoryInfo SynchroDBAgentDir;
        static public DirectoryInfo RoutageAgentDir;
        static public DirectoryInfo DBDir;
        static public DirectoryInfo SQLDir;
        static public DirectoryInfo ScriptDir;
        static public DirectoryInfo ShuttleDir;
        static public DirectoryInfo IPSchedulerDir;
        static public DirectoryInfo IPSchedulerAgentDir;
        static public DirectoryInfo PluginsDir;
        static public DirectoryInfo VtrEngineDir;
        static public DirectoryInfo VtrEngineAgentDir;
        static public DirectoryInfo Cdm2EncoderDir;
        static public DirectoryInfo IPDirectorServiceManagerDir;
        static public DirectoryInfo SetupsDir;
        static public DirectoryInfo IPDriveDir;
        static public DirectoryInfo IpAPIDir;
        static public DirectoryInfo EasySetupConfiguratorDir;
        static public DirectoryInfo UserManagerDir;
        static public DirectoryInfo OtherDir;

        #endregion
        static Paths()
        {

        }

        public static DirectoryInfo GetDirectory(DirectoryInfo _base, string _search)
        {
            try
            {
                // Any search text containing ".." returns the parent of the base instead of
                // searching. When the base is a root, Parent is null, the resulting exception is
                // caught, and null is returned.
                if (_search.Contains(".."))
                {
                    return new DirectoryInfo(_base.Parent.FullName); // je retourne le parent
                }
                else
                {
                    // Only the immediate children of the base are searched, using the * and ?
                    // wildcards of GetDirectories.
                    DirectoryInfo[] arr = _base.GetDirectories(_search);
                    if (arr.Length > 0)
                        return arr[0];
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        public static FileInfo GetFile(DirectoryInfo _base, string _search)
        {
            try
            {
                // Only files directly in the base are searched, not files in its subdirectories.
                FileInfo[] arr = _base.GetFiles(_search);
                if (arr.Length > 0)
                    return arr[0];
                return null;
            }
            catch
            {
                return null;
            }
        }


    }
}
