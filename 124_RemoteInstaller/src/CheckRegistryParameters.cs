/*
 * Makes sure each active, non-loopback network interface has a TcpAckFrequency value under its
 * TCP/IP registry key, and writes a DWORD of 1 wherever the value is missing. Each missing value
 * is logged as critical with a restart notice, and makes the result false. Only when nothing was
 * written does it then read the Session Manager key, and returns false if
 * PendingFileRenameOperations holds a non-empty string array.
 */
using System;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace Remote_Installer
{
    public class CheckRegistryParameters
    {
        public CheckRegistryParameters()
        {

        }

        /// <summary>
        /// Checks if all parameters defined in registry are correctly set
        /// </summary>
        /// <returns>True if all pameters are OK</returns>
        public static bool CheckParameters()
        {
            NetworkInterface[] nics;
            // Starts true and is set false only by a newly written value or by pending renames.
            bool bIsCorrect = true;

            try
            {
                //Add TcpAckFrequency parameter if it doesn't exist in registry
                RegistryKey Rkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\");
                if (Rkey != null)
                {
                    nics = NetworkInterface.GetAllNetworkInterfaces();

                    for (int i = 0; i < nics.Length; i++)
                    {
                        if (nics[i].NetworkInterfaceType != NetworkInterfaceType.Loopback && nics[i].OperationalStatus == OperationalStatus.Up)
                        {
                            // Opened writable so SetValue can work; the interface Id names the
                            // subkey, and a null result skips that interface.
                            RegistryKey Rlink = Rkey.OpenSubKey(nics[i].Id, true);
                            if (Rlink != null)
                            {
                                object value = Rlink.GetValue("TcpAckFrequency");

                                // Only a missing value triggers a write; an existing value of any
                                // content, such as 2, is left untouched.
                                if (value == null)
                                {
                                    Rlink.SetValue("TcpAckFrequency", 1, RegistryValueKind.DWord);
                                    Log.CLog.Log.AddCritical(m_LogType, "TcpAckFrequency is not correctly configured.  You must restart the workstation to apply the correct settings.");
                                    bIsCorrect = false;
                                }
                                Rlink.Close();
                            }
                        }
                    } // End For
                    Rkey.Close();
                } // End If

                //If parameter not correctly configured, don't check PendingFileRenames
                if (bIsCorrect)
                {
                    RegistryKey keyPFRO = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Session Manager\");
                    if (keyPFRO != null)
                    {
                        object val = keyPFRO.GetValue("PendingFileRenameOperations"); // do not rename!
                        // The as cast gives null for a value that is not a string array, which
                        // counts as no pending renames.
                        string[] s = val as string[];

                        if ((s != null) && (s.Length > 0))
                        {
                            bIsCorrect = false;
                        }
                        keyPFRO.Close();
                    } // End If
                } // End If


            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, and bIsCorrect is returned as it stood
                // when the exception occurred.
                Log.CLog.Log.AddException(m_LogType, e);                
            } // End Catch Exception

            return bIsCorrect;
        }

        /// <summary>
        /// Log type number passed to every log call in this class.
        /// </summary>
        static int m_LogType = 56;
    }
}
