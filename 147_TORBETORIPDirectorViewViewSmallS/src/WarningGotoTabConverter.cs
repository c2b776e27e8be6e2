using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to determine warings for goto tab.
    /// </summary>
    internal class WarningGotoTabConverter : IValueConverter
    {
        /// <summary>
        /// Converts it to determine warings for goto tab.
        /// </summary>
        /// <param name="value">The values to convert it.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Zero stands for no tab; it is returned for null, other types, unlisted tabs or a
            // failure.
            int result = 0;

            try
            {
                // The type test rejects null, so only a boxed CtrlSmallConfigTabID reaches the
                // switch.
                if (value != null && (value is CtrlSmallConfigTabID))
                {
                    // These numbers must match the prefixes in WarningGotoTabTextConverter, for
                    // example Targets gives 4 here and "4: Targets" there.
                    switch ((CtrlSmallConfigTabID)value)
                    {
                        case CtrlSmallConfigTabID.BackupDevices:
                            result = 3;
                            break;

                        case CtrlSmallConfigTabID.DatabaseConfig:
                            result = 1;
                            break;

                        case CtrlSmallConfigTabID.IPDrive:
                            result = 6;
                            break;

                        case CtrlSmallConfigTabID.LayoutConfig:
                            result = 7;
                            break;

                        case CtrlSmallConfigTabID.Nearline:
                            result = 5;
                            break;

                        case CtrlSmallConfigTabID.Port:
                            result = 2;
                            break;

                        case CtrlSmallConfigTabID.Targets:
                            result = 4;
                            break;

                        case CtrlSmallConfigTabID.Users:
                            result = 8;
                            break;

                        // Unlisted tabs map to zero.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged and zero is returned.
                InfraStaticPublic.Instance.Log.AddException("WarningGotoTabConverter", e);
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
            // The tab number is not mapped back to a tab.
            object result = null;

            return result;
        }
    }
}
