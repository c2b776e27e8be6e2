/*
 * Multi-binding converter that passes every bound value on unchanged as a single List<object> in
 * binding order, so that one parameter can carry them all together. Converting back is not
 * supported.
 */
using System;
using System.Linq;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    #region Converters

    public class ExcludeDriveCommandParameterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return values.ToList<object>();
        }
        
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }    
    }
    #endregion
}
