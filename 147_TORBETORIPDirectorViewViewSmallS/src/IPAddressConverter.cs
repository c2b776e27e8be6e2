/*
 * Converts between IPAddress values and text for WPF bindings. Convert turns an IPAddress into its
 * string form and passes any other value through unchanged, while ConvertBack parses a string back
 * into an IPAddress.
 */
using System;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using System.Net;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class IPAddressConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, System.Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            object result = value;

            if (value is IPAddress)
            {
                result = ((IPAddress)value).ToString();
            }

            return result;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            IPAddress result = null;

            if (value is string)
            {
                // IPAddress.Parse throws FormatException on text that is not a valid address;
                // input that is not a string yields null.
                result = IPAddress.Parse((string)value);
            }

            return result;
        }

        #endregion
    }
}
