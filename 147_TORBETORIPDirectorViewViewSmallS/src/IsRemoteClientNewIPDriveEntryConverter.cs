using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to determine if remote client is the new IP drive entry.
    /// </summary>
    public class IsRemoteClientNewIPDriveEntryConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to determine if remote client is the new IP drive entry.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 CtrlRemoteClient, Index 1 newCtrlIPDriveDefinition.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. true if new ip drive definition is selected</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // False unless exactly two values are bound.
            bool isNewIPDriveDefSelected = false;

            try
            {
                // Any other count yields false without comparing.
                if(value.Length == 2)
                {
                    // Values that are not ICtrlRemoteClient become null through 'as'.
                    ICtrlRemoteClient newIPDrive = value[1] as ICtrlRemoteClient;
                    ICtrlRemoteClient selectedIPDriveDef = value[0] as ICtrlRemoteClient;

                    // Reference comparison on interfaces; two nulls, such as both values unset or
                    // of other types, count as equal and give true.
                    if(newIPDrive == selectedIPDriveDef)
                    {
                        isNewIPDriveDefSelected = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the result stays false.
                InfraStaticPublic.Instance.Log.AddException("IsRemoteClientNewIPDriveEntryConverter", e);
            }
            return isNewIPDriveDefSelected;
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
