/*
 * Turns a `TC_PRIMARY` value into the short label a WPF binding shows: "LTC", "USER" or "NONE". It
 * converts one way only; `ConvertBack` is not supported.
 */
using System;
using System.Windows.Data;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    class TimecodeType2StringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Null, any value that is not a `TC_PRIMARY`, and any enum member with no case below
            // all keep this "N/A" label.
            String sText = "N/A";
            if (value is CIPRemoteConstants.TC_PRIMARY)
            {
                switch ((CIPRemoteConstants.TC_PRIMARY)value)
                {
                    case CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LOCAL:
                        sText = "LTC";
                        break;
                    case CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_USER:
                        sText = "USER";
                        break;
                    case CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_NONE:
                        sText = "NONE";
                        break;
                    default:
                        break;
                }
            }
            return sText;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }



}
