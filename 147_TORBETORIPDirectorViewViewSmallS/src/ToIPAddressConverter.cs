using System;
using System.Windows.Data;
using System.Net;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// ToIPAddressConverter is the converter for TextBoxEditableCombo and is used to convert
    /// a string into an IPAddress.
    /// </summary>
    public class ToIPAddressConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Convert method. Converts a string into an IP Address.
        /// </summary>
        /// <param name="value">Value to be converted.</param>
        /// <param name="targetType">Type of the value.</param>
        /// <param name="parameter">Parameter added to the converter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object value, Type targetType,
           object parameter, System.Globalization.CultureInfo culture)
        {
            // Null is returned for non-string input and for text that does not parse as an
            // address.
            IPAddress IpAddr = null;

            if (value is string)
            {
                // TryParse leaves IpAddr null on failure, so partial typing in the editable combo
                // yields null instead of an exception.
                IPAddress.TryParse((string)value, out IpAddr);
            }

            return IpAddr;
        }

        /// <summary>
        /// ConvertBack method. Converts an IP Address into a string.
        /// </summary>
        /// <param name="value">Value to be converted.</param>
        /// <param name="targetType">Type of the value.</param>
        /// <param name="parameter">Parameter added to the converter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Values that are not an IPAddress, including null or raw strings, are passed back
            // unchanged.
            Object Result = value;

            if (value is IPAddress)
            {
                Result = ((IPAddress)value).ToString();
            }

            return Result;
        }

        #endregion
    }
}
