using System;
using System.Windows.Data;
using System.Globalization;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Determines whether a layout is the user default layout.
    /// </summary>
    public class IsDefaultLayoutIDConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it with layout.
        /// </summary>
        /// <param name="values">values[0] = ICtrlLayout;
        /// values[1] = UserUserDefaultLayoutId;
        /// values[2] = UseLayoutPath;
        /// values[3] = ChangeLayoutExecuting.
        /// </param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>True if the layout is the default layout.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // False is returned unless all checks pass, including when fewer or more than four
            // values are bound.
            bool isDefault = false;

            try
            {
                // values[3] is required in the count but never read; its binding only makes the
                // result re-evaluate when it changes.
                if (values.Length == 4 && values[0] != null && (values[0] is ICtrlLayout) && values[1] != null && (values[1] is int))
                {
                    ICtrlLayout clo = values[0] as ICtrlLayout;
                    int defaultLayoutID = (int)values[1];
                    string defaultLayoutPath = null;

                    // A positive ID takes precedence; the path is compared only when the ID is
                    // zero or negative.
                    if (defaultLayoutID > 0)
                    {
                        if (clo.ID == defaultLayoutID)
                        {
                            isDefault = true;
                        }
                    }
                    else
                    {
                        // A path bound to a non-string throws on the cast and is logged, leaving
                        // the result false.
                        if (values[2] != null)
                        {
                            defaultLayoutPath = (string)values[2];
                            // A blank or whitespace-only path never matches, so layouts with an
                            // empty LayoutPath are not reported as default.
                            if (defaultLayoutPath.Trim().Length > 0 && clo.LayoutPath == defaultLayoutPath)
                            {
                                isDefault = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged and the layout is shown as not default.
                InfraStaticPublic.Instance.Log.AddException("IsDefaultLayoutIDConverter", e);
            }

            return isDefault;
        }

        /// <summary>
        /// Function converts target back .
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetTypes">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // This converter is one-way; a two-way binding would throw here.
            throw new System.NotImplementedException();
        }
    }
}
