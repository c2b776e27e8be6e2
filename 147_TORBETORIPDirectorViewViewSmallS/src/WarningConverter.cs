using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to warnings for small setup config.
    /// </summary>
    public class WarningConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to warnings for small setup config.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlSmallConfigWarning.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new list is built per conversion, so the view never shares the source instance.
            ObservableCollection<ICtrlSmallConfigWarning> warnings = new ObservableCollection<ICtrlSmallConfigWarning>();

            try
            {
                // The second value is not read; it only makes the list refresh when it changes.
                if (value != null && value.Length == 2)
                {
                    // A mistyped first value becomes null and the loop throws; an empty list is
                    // returned after logging.
                    ICtrlObservableCollection<ICtrlSmallConfigWarning> warningList = value[0] as ICtrlObservableCollection<ICtrlSmallConfigWarning>;

                    foreach (ICtrlSmallConfigWarning warning in warningList)
                    {
                        // Null warnings are dropped, so this list's size always matches
                        // WarningCountConverter for the same input.
                        if (warning != null)
                        {
                            warnings.Add(warning);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Warnings added before the failure are kept.
                InfraStaticPublic.Instance.Log.AddException("WarningConverter", e);
            }

            return warnings;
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
            // The list is display only.
            object[] result = null;

            return result;
        }
    }
}
