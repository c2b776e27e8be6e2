/*
 * Works out which DirectX level a machine has and keeps the answer in a static cache shared by all
 * callers. GetDirectXVersion calls Refresh only while the cache is empty. Refresh picks a value
 * from the OS platform and, where needed, from the four numbers GetLiteralDXVersion reads from the
 * registry. A change to DisableVistaAutoHandler takes effect only on the next explicit Refresh.
 * Failures end in a DirectXVersion value rather than an exception.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    using Microsoft.Win32;
    using System;

    public static class DXVersionInfo
    {
        /// <summary>
        /// When true, Refresh skips the Windows NT 6+ shortcut and classifies from the registry
        /// version string instead.
        /// </summary>
        private static bool m_DisableVistaAutoHandler = false;
        /// <summary>
        /// Null means not yet computed, and GetDirectXVersion uses that to call Refresh lazily;
        /// Refresh always assigns a value before it returns.
        /// </summary>
        private static DirectXVersion? m_ActualVersion = null;

        public static bool DisableVistaAutoHandler
        {
            get
            {
                return DXVersionInfo.m_DisableVistaAutoHandler;
            }
            set
            {
                DXVersionInfo.m_DisableVistaAutoHandler = value;
            }
        }

        /// <summary>
        /// Returns the registry Version value as four integers, or all zeros if the key or value is
        /// missing, the string does not split into exactly four parts, or anything throws. The
        /// array always has four elements, so callers can index 0 to 3 without checks.
        /// </summary>
        public static int[] GetLiteralDXVersion()
        {
            int[] versionNumbers = new int[4];
            try
            {
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\DirectX"))
                {
                    if (registryKey == null)
                        return versionNumbers;
                    string versionString = registryKey.GetValue("Version", null) as string;
                    if (versionString == null)
                        return versionNumbers;
                    // Empty parts are dropped, so the count checked next is of non-empty parts;
                    // for example "4.09.00.0904" gives 4, 9, 0, 904.
                    string[] versionParts = versionString.Split(new string[1] { "." }, StringSplitOptions.RemoveEmptyEntries);
                    if (versionParts.Length != 4)
                        return versionNumbers;
                    for (int index = 0; index < 4; ++index)
                        versionNumbers[index] = int.Parse(versionParts[index]);
                    return versionNumbers;
                }
            }
            catch
            {
                // A fresh zero array is returned, so a parse failure midway never hands back
                // partly filled numbers.
                return new int[4];
            }
        }

        /// <summary>
        /// Recomputes the cached value. On Win32NT with major version 6 or higher it answers
        /// DirectX11 at once unless DisableVistaAutoHandler is set. The other listed Windows
        /// platforms, or NT with the switch on, are classified from the registry numbers. Any other
        /// platform gives NonWindows.
        /// </summary>
        public static void Refresh()
        {
            try
            {
                // Assigned first so the cache is not left null even if something below throws.
                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.Win32S:
                    case PlatformID.Win32Windows:
                    case PlatformID.Win32NT:
                    case PlatformID.WinCE:
                        if (!DXVersionInfo.DisableVistaAutoHandler && Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
                        {
                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX11);
                            break;
                        }
                        else
                        {
                            // All zeros, from a missing or malformed registry value, fall into the
                            // first branch below and give NoDirectX.
                            int[] imports = DXVersionInfo.GetLiteralDXVersion();
                            // The branches compare the first number, then the second, then the
                            // third and fourth. For example, 4, 9, 0, 904 reaches imports[1] == 9
                            // and imports[2] == 0, and its fourth number selects
                            // DirectX9_0_MSI_XP; 4, 10, 0, 0 falls to the final else and gives
                            // HigherDirectX.
                            if (imports[0] < 4)
                            {
                                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.NoDirectX);
                                break;
                            }
                            else if (imports[0] > 4)
                            {
                                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.HigherDirectX);
                                break;
                            }
                            else if (imports[1] < 8)
                            {
                                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.NoDirectX);
                                break;
                            }
                            else if (imports[1] == 8)
                            {
                                if (imports[2] < 1)
                                {
                                    DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.NoDirectX);
                                    break;
                                }
                                else if (imports[2] == 1)
                                {
                                    // Only the listed fourth numbers map to a named version; any
                                    // other value under 4.8.1 gives Unknown. The break here leaves
                                    // only this inner switch, and the break after the if chain
                                    // then leaves the outer one.
                                    switch (imports[3])
                                    {
                                        case 810:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX8_1_no_playback);
                                            break;
                                        case 881:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX8_1a_no_playback);
                                            break;
                                        case 901:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX8_1b);
                                            break;
                                        default:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                                            break;
                                    }
                                }
                                else if (imports[2] == 2)
                                {
                                    if (imports[3] == 134)
                                        DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX8_2);
                                    else
                                        DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                                }
                                else
                                    DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                            }
                            else if (imports[1] == 9)
                            {
                                if (imports[2] != 0)
                                {
                                    DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                                    break;
                                }
                                else
                                {
                                    // The same pattern applies to 4.9.0: 903 and 904 both map to
                                    // DirectX9_0_MSI_XP, and unlisted values give Unknown.
                                    switch (imports[3])
                                    {
                                        case 900:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX9_MSI_VISTA);
                                            break;
                                        case 901:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX9_0a);
                                            break;
                                        case 902:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX9_0b_and_c_no_MSI);
                                            break;
                                        case 903:
                                        case 904:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.DirectX9_0_MSI_XP);
                                            break;
                                        default:
                                            DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.HigherDirectX);
                                break;
                            }
                            break;
                        }
                    // Reached for any platform other than the four Windows ones listed above, such
                    // as Unix or MacOSX.
                    default:
                        DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.NonWindows);
                        break;
                }
            }
            catch
            {
                // Any exception leaves Unknown in the cache rather than propagating.
                DXVersionInfo.m_ActualVersion = new DirectXVersion?(DirectXVersion.Unknown);
            }
        }

        /// <summary>
        /// Reads the cache and fills it on the first call; later calls return the same value until
        /// Refresh is called again.
        /// </summary>
        public static DirectXVersion GetDirectXVersion()
        {
            if (!DXVersionInfo.m_ActualVersion.HasValue)
                DXVersionInfo.Refresh();
            return DXVersionInfo.m_ActualVersion.Value;
        }
    }
}
