using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts tab type to Warning goto command tab text.
    /// </summary>
    public class WarningGotoTabTextConverter : IValueConverter
    {
        /// <summary>
        /// Converts tab type to warning goto command tab text.
        /// </summary>
        /// <param name="value">Tab type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Tab text.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Empty text is shown for null, another type, an unlisted tab or a failure.
            string result = "";

            try
            {
                // The type test rejects null, so only a boxed CtrlSmallConfigTabID reaches the
                // switch.
                if (value != null && (value is CtrlSmallConfigTabID))
                {
                    // The leading number in each label must match the index returned by
                    // WarningGotoTabConverter for the same tab; change both together.
                    switch ((CtrlSmallConfigTabID)value)
                    {
                        case CtrlSmallConfigTabID.BackupDevices:
                            result = "3: Backup Devices";
                            break;

                        case CtrlSmallConfigTabID.DatabaseConfig:
                            result = "1: Database";
                            break;

                        case CtrlSmallConfigTabID.IPDrive:
                            result = "6: IP Drive";
                            break;

                        case CtrlSmallConfigTabID.LayoutConfig:
                            result = "7: Layouts";
                            break;

                        case CtrlSmallConfigTabID.Nearline:
                            result = "5: Nearlines";
                            break;

                        case CtrlSmallConfigTabID.Port:
                            result = "2: Ports";
                            break;

                        case CtrlSmallConfigTabID.Targets:
                            result = "4: Targets";
                            break;

                        case CtrlSmallConfigTabID.Users:
                            result = "8: Users";
                            break;

                        // Tabs not listed here produce an empty label.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the label stays empty so the warning list still renders.
                InfraStaticPublic.Instance.Log.AddException("WarningGotoTabTextConverter", e);
            }

            return result;
        }

        /// <summary>
        /// Function converts target back (never used).
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The text is display only, so nothing is written back.
            object result = null;

            return result;
        }
    }
}
