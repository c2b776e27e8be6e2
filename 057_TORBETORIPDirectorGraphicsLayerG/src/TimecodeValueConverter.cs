using System;
using System.Windows;
using System.Windows.Data;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    class TimecodeValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string txt = "N/A";

            // Expects five bindings in this order: the timecode, then four flags. If any value is
            // missing a type match, the text stays "N/A".
            if ( (value[0] is TimeCode) && (value[1] is Boolean) && (value[2] is Boolean) && (value[3] is Boolean) && (value[4] is Boolean))
            {
                // The hours-and-minutes flag wins over the other three flags.
                if ((bool)value[4] == true)
                {
                    //always display time of day ( for now it is HH:MM
                    //Format HHh + MM m

                    Int32 longHours = ((TimeCode)value[0]).LongHour;
                    // Hours are not padded and can exceed 24; minutes are padded to two digits, so
                    // 12 hours and 5 minutes gives "12h05m".
                    txt = longHours + "h" + ((TimeCode)value[0]).Minute.ToString("00") + "m";
                }
                else
                {
                    //see internal request n38246
                    //Displaying the timecode HH:MM:SS:FF might lead to a wrong placement of the decimal point.
                    //Because: 55:33:44:ff is a correct number, with has more digits than 24 hours * 60 minutes * 60 seconds = 86400 time codes

                    txt = ((TimeCode)value[0]).ToString((bool)value[2], (bool)value[3]);

                    // The first eight characters are kept, so "12:05:33:10" becomes "12:05:33".
                    if ((bool)value[1] == false)
                        txt = txt.Substring(0, 8);
                }
            }
            return txt;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
