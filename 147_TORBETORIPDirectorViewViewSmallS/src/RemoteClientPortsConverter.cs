/*
 * Builds the list of serial-port entries that a multi-binding shows for remote clients. value[0]
 * is the collection of clients and value[1] is the port currently bound, if any. For each client
 * in ENGINE mode, it creates one port object per VTR entry and per remote config whose ComPort is
 * not empty, and skips any entry that matches the bound port. It then sorts what it built and
 * appends the bound port at the end. Errors are logged, and whatever was collected up to that
 * point is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class RemoteClientPortsConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public Object Convert(Object[] value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<ICtrlRemoteClientPort> result = new ObservableCollection<ICtrlRemoteClientPort>();

            // This first port is never added to the result; it only supplies ApplicationTypeValues
            // for the Type comparisons until a newly created port replaces it.
            ICtrlRemoteClientPort remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("RemoteClientPortsConverter");

            try
            {
                // Any input other than exactly two values returns an empty collection. If the
                // first value is not a client collection, the foreach throws and the error is
                // logged.
                if (value != null && value.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlRemoteClient> allRemoteClient = value[0] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    ICtrlRemoteClientPort remoteClientPortIn = value[1] as ICtrlRemoteClientPort;

                    foreach (ICtrlRemoteClient remoteClient in allRemoteClient)
                    {
                        if (remoteClient != null)
                        {
                            // Only clients in ENGINE mode contribute ports; clients in other modes
                            // are ignored.
                            if (remoteClient.ClientMode == CtrlClientModes.ENGINE)
                            {
                                if (remoteClient.VtrEngineConfig != null &&
                                    remoteClient.VtrEngineConfig.VtrEntries != null &&
                                    remoteClient.VtrEngineConfig.VtrEntries.Count > 0)
                                {
                                    foreach (ICtrlVtrEntryConfig vtrEntryConfig in remoteClient.VtrEngineConfig.VtrEntries)
                                    {
                                        if (vtrEntryConfig.ComPort.Length > 0)
                                        {
                                            // A VTR entry matches the bound port when the user
                                            // number, the port name and slot 2 of
                                            // ApplicationTypeValues all agree. A matching entry is
                                            // skipped here because the bound port itself is
                                            // appended after sorting.
                                            if (remoteClientPortIn == null ||
                                                remoteClientPortIn.NumUser != remoteClient.NumUser ||
                                                remoteClientPortIn.Port != vtrEntryConfig.ComPort ||
                                                remoteClientPortIn.Type != remoteClientPort.ApplicationTypeValues[2])
                                            {
                                                remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("RemoteClientPortsConverter");
                                                remoteClientPort.MachineName = remoteClient.MachineName;
                                                remoteClientPort.NumUser = remoteClient.NumUser;
                                                remoteClientPort.Port = vtrEntryConfig.ComPort;
                                                // VTR ports always get slot 2 of
                                                // ApplicationTypeValues, the same slot the skip test
                                                // above compares against.
                                                remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[2];
                                                remoteClientPort.VtrConfig = vtrEntryConfig;
                                                remoteClientPort.parentRemoteClient = remoteClient;

                                                result.Add(remoteClientPort);
                                            }
                                        }
                                    }
                                }

                                if (remoteClient.IPDirectorConfig != null &&
                                    remoteClient.IPDirectorConfig.RemoteConfigList != null &&
                                    remoteClient.IPDirectorConfig.RemoteConfigList.Count > 0)
                                {
                                    foreach (ICtrlRemoteConfig remoteConfig in remoteClient.IPDirectorConfig.RemoteConfigList)
                                    {
                                        if (remoteConfig.ComPort.Length > 0)
                                        {
                                            // Only add remote if it doesn't exist or is different
                                            if (remoteClientPortIn == null ||
                                                remoteClientPortIn.NumUser != remoteClient.NumUser ||
                                                remoteClientPortIn.Port != remoteConfig.ComPort ||
                                                (remoteClientPortIn.Type != remoteClientPort.ApplicationTypeValues[1]
                                                && remoteClientPortIn.Type != remoteClientPort.ApplicationTypeValues[0]))
                                            {
                                                // For remote configs, the bound port counts as a
                                                // match when its Type is slot 0 or slot 1, whatever
                                                // letter the config carries. Example: for a bound
                                                // port with user 3, COM2 and slot 1, a config for
                                                // user 3 on COM2 with Type "P" is still skipped.
                                                remoteClientPort = CtrlFactory.Instance.CreateICtrlRemoteClientPort("RemoteClientPortsConverter");
                                                remoteClientPort.MachineName = remoteClient.MachineName;
                                                remoteClientPort.NumUser = remoteClient.NumUser;
                                                remoteClientPort.Port = remoteConfig.ComPort;
                                                remoteClientPort.parentRemoteClient = remoteClient;
                            
                                                // Type "B" takes slot 1 and "P" takes slot 0; any
                                                // other value leaves Type as the factory created it.
                                                if (remoteConfig.Type == "B")
                                                {
                                                    remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[1];
                                                }
                                                else if (remoteConfig.Type == "P")
                                                {
                                                    remoteClientPort.Type = remoteClientPort.ApplicationTypeValues[0];
                                                }

                                                remoteClientPort.RemoteConfig = remoteConfig;

                                                result.Add(remoteClientPort);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The sort runs only when two or more ports were built.
                    if (result != null && result.Count > 1)
                    {
                        ObservableCollection<ICtrlRemoteClientPort> tempRemoteClientPort = new ObservableCollection<ICtrlRemoteClientPort>();

                        // OrderBy uses the port objects themselves as keys with the default
                        // comparer, so their own comparison decides the order. ToList materializes
                        // the sorted sequence before result is cleared, and result stays the same
                        // instance.
                        tempRemoteClientPort.AddRange(result.OrderBy(remoteClientPort2 => remoteClientPort2).ToList());

                        result.Clear();
                        result.AddRange(tempRemoteClientPort);
                    }
                    if (remoteClientPortIn != null)
                    {
                        // The bound port is appended after sorting, so it is always last, and no
                        // entry built above matches it.
                        result.Add(remoteClientPortIn);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part-way, such as a null ComPort or a comparison that throws during
                // the sort, leaves result holding the ports added so far, without the bound port.
                InfraStaticPublic.Instance.Log.AddException("RemoteClientPortsConverter", ex);
            }

            return result;
        }

        public Object[] ConvertBack(Object value, Type[] targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
