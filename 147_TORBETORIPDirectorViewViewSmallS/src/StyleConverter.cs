/*
 * A one-way WPF value converter. Convert returns null for any value, target type or parameter, and
 * ConvertBack throws NotSupportedException, so bindings that use it must not write values back.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal class StyleConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = null;

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
