using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to the number of warnings for small setup config.
    /// </summary>
    public class WarningCountConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to the number of warnings for small setup config.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlSmallConfigWarning.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Zero for null input, a value count other than two, or a failure.
            int totaoCount = 0;

            try
            {
                // The second value is not read; it only triggers re-evaluation when it changes.
                if (value != null && value.Length == 2)
                {
                    // A mistyped first value becomes null and throws in the loop; zero is then
                    // returned after logging.
                    ICtrlObservableCollection<ICtrlSmallConfigWarning> warningList = value[0] as ICtrlObservableCollection<ICtrlSmallConfigWarning>;

                    foreach (ICtrlSmallConfigWarning warning in warningList)
                    {
                        // Nulls are skipped, matching the filter in WarningConverter.
                        if (warning != null)
                        {
                            totaoCount++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The partial count reached before the failure is returned.
                InfraStaticPublic.Instance.Log.AddException("WarningCountConverter", e);
            }

            return totaoCount;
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
            // The count is display only.
            object[] result = null;

            return result;
        }
    }
}
