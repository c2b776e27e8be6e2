using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to return all available machines from list.
    /// </summary>
    public class RemoteClientIPDriveAvailableMachinesConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to return all available machines from list.
        /// </summary>
        /// <param name="value">The values to convert it.
        /// value[0] is the selected ip drive
        /// value[1] is the list of all remote clients
        /// value[2] is the selected remote client
        /// </param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>converted values</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the clients that may be picked for the IP drive; empty for any count other
            // than three.
            ObservableCollection<ICtrlRemoteClient> retVal = new ObservableCollection<ICtrlRemoteClient>();

            try
            {
                if (value.Length == 3)
                {
                    // True when no drive is selected or the selected drive is the selected client;
                    // then only free clients are offered.
                    bool isSelected = false;
                    ICtrlRemoteClient selectedIpDrive = value[0] as ICtrlRemoteClient;
                    ICtrlObservableCollection<ICtrlRemoteClient> remoteClientList = value[1] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    ICtrlRemoteClient selectedRemoteClient = value[2] as ICtrlRemoteClient;

                    // Two nulls compare equal, so an unset drive and unset client also set
                    // isSelected.
                    if (selectedIpDrive == null || selectedIpDrive == selectedRemoteClient)
                    {
                        isSelected = true;
                    }

                    // A null or mistyped list throws and yields an empty result after logging.
                    foreach (ICtrlRemoteClient rc in remoteClientList)
                    {
                        // Agent-mode clients are never offered.
                        if (rc != null && rc.ClientMode != CtrlClientModes.Agent)
                        {
                            // With isSelected true, a client is offered if it is the selection or
                            // has no auto-start IP drive; otherwise every non-agent client is
                            // offered.
                            if ((rc == selectedRemoteClient) || (!rc.IPDirectorConfig.AutoStartIPDrive && isSelected) || (!isSelected))
                            {
                                retVal.Add(rc);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Clients added before a failure are kept.
                InfraStaticPublic.Instance.Log.AddException("RemoteClientIPDriveAvailableMachinesConverter", e);
            }

            return retVal;
        }

        /// <summary>
        /// Function converts targets back .
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a two-way binding would throw.
            throw new System.NotImplementedException();
        }
    }
}
