using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Counts the remote clients running an IP drive.
    /// </summary>
    public class RemoteClientIPDriveCountConverter : IValueConverter
    {
        /// <summary>
        /// Counts the remote clients running an IP drive.
        /// </summary>
        /// <param name="value">The value to convert it. ICtrlObservableCollection ICtrlRemoteClient.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. Number of remote clients with IP drive auto start.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Zero is returned for null, a non-collection value or a failure.
            int count = 0;

            try
            {
                // A non-null value that is not the expected collection becomes null and throws in
                // the loop; the count then stays zero.
                if (value != null)
                {
                    ICtrlObservableCollection<ICtrlRemoteClient> remoteClients = value as ICtrlObservableCollection<ICtrlRemoteClient>;

                    foreach (ICtrlRemoteClient rc in remoteClients)
                    {
                        // Nulls are skipped; a null IPDirectorConfig throws, and the count reached
                        // so far is returned.
                        if (rc != null && rc.IPDirectorConfig.AutoStartIPDrive)
                        {
                            count++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The partial count is returned after logging.
                InfraStaticPublic.Instance.Log.AddException("RemoteClientIPDriveCountConverter", e);
            }

            return count;
        }

        /// <summary>
        /// Function converts target back .
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Whatever the edited value, this always hands back the same fixed constant.
            object result = CIPRemoteConstants.XFileBackupType.FileBackupType_NoHalfhour;

            return result;
        }
    }
}
