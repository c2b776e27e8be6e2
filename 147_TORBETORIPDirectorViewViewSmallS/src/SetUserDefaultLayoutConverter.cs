using System;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converter for set User Default Layout.
    /// </summary>
    public class SetUserDefaultLayoutConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        /// <summary>
        /// This converts it with user default layout id.
        /// </summary>
        /// <param name="values">value[0] = the selected user, value[1] = selected layout.</param>
        /// <param name="targetType">The target type of the conversion result.</param>
        /// <param name="parameter">Any parameter given while converting.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>User with given user default layout id.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new parameter object is created on every conversion, so the command always
            // receives a fresh instance.
            ICtrlUserLayoutParameter parameterObject = CtrlFactory.Instance.CreateICtrlUserLayoutParameter("SetUserDefaultLayoutConverter");

            try
            {
                // Values are matched by type, not by position; if several match, the last user and
                // last layout win.
                foreach (object obj in values)
                {
                    if (obj is ICtrlUser)
                    {
                        // Missing values leave User or Layout at whatever the factory set.
                        parameterObject.User = (ICtrlUser)obj;
                    }

                    if (obj is ICtrlLayout)
                    {
                        parameterObject.Layout = (ICtrlLayout)obj;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure is logged and the partly filled object is still returned.
                InfraStaticPublic.Instance.Log.AddException("SetUserDefaultLayoutConverter", e);
            }

            return parameterObject;
        }

        /// <summary>
        /// Function converts target back.
        /// </summary>
        /// <param name="value">Target type to convert.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Target public interface.</returns>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parameter object is not split back into the inputs.
            object[] result = null;

            return result;
        }
        #endregion
    }
}
