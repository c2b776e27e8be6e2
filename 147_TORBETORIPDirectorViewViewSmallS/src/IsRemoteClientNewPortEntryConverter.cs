using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to determine if remote client port is the new port entry.
    /// </summary>
    public class IsRemoteClientNewPortEntryConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to determine if remote client port is the new port entry.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 selected CtrlRemoteClientPort, Index 1 new CtrlRemoteClientPort.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. true if new port is selected</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // False unless exactly two values are bound.
            bool isNewPortSelected = false;

            try
            {
                // Any other count yields false without comparing.
                if (value.Length == 2)
                {
                    // Values that are not ICtrlRemoteClientPort become null through 'as'.
                    ICtrlRemoteClientPort newPort = value[1] as ICtrlRemoteClientPort;
                    ICtrlRemoteClientPort selectedPort = value[0] as ICtrlRemoteClientPort;

                    // Reference comparison; two nulls, for example both unset, count as equal and
                    // give true.
                    if (newPort == selectedPort)
                    {
                        isNewPortSelected = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the result stays false.
                InfraStaticPublic.Instance.Log.AddException("IsRemoteClientNewPortEntryConverter", e);
            }
            return isNewPortSelected;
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
