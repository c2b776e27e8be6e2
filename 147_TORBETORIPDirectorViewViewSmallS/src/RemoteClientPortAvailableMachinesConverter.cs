using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// RemoteClientPortAvailableMachinesConverter
    /// </summary>
    public class RemoteClientPortAvailableMachinesConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to the machines available for a port.
        /// </summary>
        /// <param name="value">The values to convert it.
        /// value[0] is the selected port
        /// value[1] is the list of all remote clients
        /// value[2] is the selected remote client port</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>converted values</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the client machines that may own a port; empty for any count other than
            // three.
            ObservableCollection<ICtrlRemoteClient> retVal = new ObservableCollection<ICtrlRemoteClient>();

            try
            {
                if (value.Length == 3)
                {
                    // True when no port is selected or the selected port is the selected remote
                    // client port.
                    bool isSelected = false;
                    ICtrlRemoteClientPort selectedPort = value[0] as ICtrlRemoteClientPort;
                    ICtrlObservableCollection<ICtrlRemoteClient> remoteClientList = value[1] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    ICtrlRemoteClientPort selectedRemoteClient = value[2] as ICtrlRemoteClientPort;

                    // Two nulls compare equal, so an unset port and unset client port also set
                    // isSelected.
                    if (selectedPort == null || selectedPort == selectedRemoteClient)
                    {
                        isSelected = true;
                    }

                    // A null or mistyped list throws and yields an empty result after logging.
                    foreach (ICtrlRemoteClient rc in remoteClientList)
                    {
                        if (rc != null)
                        {
                            // Only machines in Client mode are offered.
                            if (rc.ClientMode == CtrlClientModes.Client)
                            {
                                // The first test does not depend on rc, so when both ports are the
                                // same object every Client-mode machine passes; otherwise with
                                // isSelected true only machines with a free port pass, and with it
                                // false all pass.
                                if ((selectedPort == selectedRemoteClient) || (rc.AtLeastOnePortFree() && isSelected) || (!isSelected))
                                {
                                    retVal.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Machines added before a failure are kept.
                InfraStaticPublic.Instance.Log.AddException("RemoteClientPortAvailableMachinesConverter", e);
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
