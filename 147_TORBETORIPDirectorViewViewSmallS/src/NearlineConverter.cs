using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to the list of nearlines.
    /// </summary>
    public class NearlineConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to the list of nearlines.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlStorage.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. The non empty storage entries.</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new collection is built on every conversion, so the bound list never shares its
            // instance with the source.
            ObservableCollection<ICtrlStorage> retVal = new ObservableCollection<ICtrlStorage>();

            try
            {
                // Exactly two values are required; the second is not read and only triggers
                // re-evaluation when it changes.
                if (value != null && value.Length == 2)
                {
                    // A value that is not the expected collection becomes null, the loop throws,
                    // and an empty list is returned after logging.
                    ICtrlObservableCollection<ICtrlStorage> storageEntries = value[0] as ICtrlObservableCollection<ICtrlStorage>;

                    foreach (ICtrlStorage storage in storageEntries)
                    {
                        // Null entries are dropped so the view never binds to an empty row.
                        if (storage != null)
                        {
                            retVal.Add(storage);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Entries added before the failure are kept in the returned list.
                InfraStaticPublic.Instance.Log.AddException("NearlineConverter", e);
            }

            return retVal;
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
            // The list is display only; nothing is written back.
            object[] result = null;

            return result;
        }
    }
}
