using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to the remote clients running an IP drive.
    /// </summary>
    public class RemoteClientIPDriveConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to the remote clients running an IP drive.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlRemoteClient, Index 1 selected CtrlRemoteClient.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. The remote clients with IP drive auto start, followed by the selected remote client.</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new list is built per conversion; the selected client is always placed last when
            // it is set.
            ObservableCollection<ICtrlRemoteClient> retVal = new ObservableCollection<ICtrlRemoteClient>();

            try
            {
                // Exactly two values are required, otherwise the list is empty.
                if (value != null && value.Length == 2)
                {
                    // A null or mistyped collection throws in the loop; the error is logged and an
                    // empty list results.
                    ICtrlObservableCollection<ICtrlRemoteClient> remoteClients = value[0] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    ICtrlRemoteClient currentSelectedRemoteClient = value[1] as ICtrlRemoteClient;

                    foreach (ICtrlRemoteClient rc in remoteClients)
                    {
                        if (rc != null)
                        {
                            // Only clients whose IP drive auto-starts are listed; a null
                            // IPDirectorConfig throws and ends the list early.
                            if (rc.IPDirectorConfig.AutoStartIPDrive)
                            {
                                // The selected client is skipped here so it appears once, at the
                                // end, whatever its auto-start flag.
                                if (rc != currentSelectedRemoteClient)
                                {
                                    retVal.Add(rc);
                                }
                            }
                        }
                    }

                    // The selection is appended even if auto-start is off, so the current entry
                    // remains visible. Example: clients A and B auto-start, B selected, gives A,
                    // B.
                    if (currentSelectedRemoteClient != null)
                    {
                        retVal.Add(currentSelectedRemoteClient);
                    }
                }
            }
            catch (Exception e)
            {
                // Clients added before a failure are kept.
                InfraStaticPublic.Instance.Log.AddException("RemoteClientIPDriveConverter", e);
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
