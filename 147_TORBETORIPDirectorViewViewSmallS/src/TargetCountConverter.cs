using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to the number of targets.
    /// </summary>
    public class TargetCountConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to the number of targets.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlTarget.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value. targets</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Zero for null input, a value count other than two, or a failure.
            int count = 0;

            try
            {
                // The second value is not read; it only makes the count refresh when it changes.
                if (value != null && value.Length == 2)
                {
                    // A mistyped first value becomes null and throws in the loop; zero is then
                    // returned after logging.
                    ICtrlObservableCollection<ICtrlTarget> targets = value[0] as ICtrlObservableCollection<ICtrlTarget>;

                    foreach (ICtrlTarget target in targets)
                    {
                        // Nulls and MirrorFS2 entries are not counted. Example: three targets with
                        // one MirrorFS2 gives 2.
                        if (target != null && target.Type != CIPRemoteConstants.XFileBackupType.FileBackupType_MirrorFS2)
                        {
                            count++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The partial count reached before the failure is returned.
                InfraStaticPublic.Instance.Log.AddException("TargetCountConverter", e);
            }

            return count;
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
