using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to determine XML.
    /// </summary>
    internal class XMLUnitInDBConverter : IValueConverter
    {
        /// <summary>
        /// Converts it to determine XML.
        /// </summary>
        /// <param name="value">The values to convert it.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The flag is text, not a bool: "1" for a positive int, otherwise "0".
            string result = "0";

            try
            {
                // Null, non-int values, zero and negatives all give "0".
                if (value != null && (value is int) && ((int)value) > 0)
                {
                    result = "1";
                }
            }
            catch (Exception e)
            {
                // A failure is logged and "0" is returned.
                InfraStaticPublic.Instance.Log.AddException("XMLUnitInDBConverter", e);
            }

            return result;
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
            // The flag is display only.
            object result = null;

            return result;
        }
    }
}
