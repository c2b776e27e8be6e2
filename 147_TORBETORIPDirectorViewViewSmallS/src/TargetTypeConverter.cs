using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts target type to clear name.
    /// </summary>
    internal class TargetTypeConverter : IValueConverter
    {
        /// <summary>
        /// Converts target type to clear name.
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Empty text is what the binding shows for null, a value of another type, an unlisted
            // enum member or a failed conversion.
            string result = "";

            try
            {
                // The type test already rejects null, so a boxed value of any other enum or an int
                // falls through with the empty label.
                if (value != null && (value is CtrlTargetType))
                {
                    // Each label is a short abbreviation for a narrow column; a new target type
                    // shows blank until a case is added here.
                    switch ((CtrlTargetType)value)
                    {
                        case CtrlTargetType.BraverenTransferMate:
                            result = "Braveren TM";
                            break;

                        case CtrlTargetType.BraverenWebServices:
                            result = "Braveren WS";
                            break;

                        case CtrlTargetType.BraverenServicesAPI:
                            result = "Braveren SA";
                            break;

                        case CtrlTargetType.ContentExchange:
                            result = "CE";
                            break;

                        case CtrlTargetType.FinalCutPro:
                            result = "FCP";
                            break;

                        case CtrlTargetType.GenericGroup:
                            result = "Group";
                            break;

                        case CtrlTargetType.IPDirectorProject:
                            result = "File";
                            break;

                        case CtrlTargetType.IPVideoProject:
                            result = "XT";
                            break;

                        case CtrlTargetType.XMLClip:
                            result = "XML";
                            break;

                        // Members not listed here, and any future ones, map to the empty label
                        // rather than to their enum name.
                        default:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and swallowed so a bad value never breaks the binding; the
                // label stays empty.
                InfraStaticPublic.Instance.Log.AddException("TargetTypeConverter", e);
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
            // The label is one-way, so nothing is pushed back to the source.
            object result = null;

            return result;
        }
    }
}
