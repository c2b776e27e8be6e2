using System;
using System.Windows.Data;
using System.Globalization;
using System.Linq;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Converts it to User and orders it.
    /// </summary>
    public class UserConverter : IMultiValueConverter
    {
        /// <summary>
        /// Converts it to User and orders it.
        /// </summary>
        /// <param name="value">The values to convert it. Index 0 ICtrlObservableCollection ICtrlUser.</param>
        /// <param name="targetType">Target public interface type.</param>
        /// <param name="parameter">Additional parameter.</param>
        /// <param name="culture">Current culture.</param>
        /// <returns>Converted value.</returns>
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new sorted list is built on each conversion; the source collection is not
            // reordered.
            ObservableCollection<ICtrlUser> users = new ObservableCollection<ICtrlUser>();

            try
            {
                // The second value is not read; it only makes the list refresh when it changes.
                if (value != null && value.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlUser> userList = value[0] as ICtrlObservableCollection<ICtrlUser>;

                    // A mistyped first value throws here and, after logging, an empty list
                    // results.
                    foreach (ICtrlUser usr in userList)
                    {
                        // Null users are dropped before sorting.
                        if (usr != null)
                        {
                            users.Add(usr);
                        }
                    }
                }

                #region order

                // Lists of zero or one user need no sorting.
                if (users != null && users.Count > 1)
                {
                    ObservableCollection<ICtrlUser> result = new ObservableCollection<ICtrlUser>();
                    // OrderBy on the users themselves uses their default comparer; if ICtrlUser
                    // has none, sorting throws and the unsorted list is returned after logging.
                    result.AddRange(users.OrderBy(user => user).ToList());
                    // Clear and refill keep the same instance returned to the binding.
                    users.Clear();
                    users.AddRange(result);
                }

                #endregion
            }
            catch (Exception e)
            {
                // Users added before the failure stay in the returned list.
                InfraStaticPublic.Instance.Log.AddException("UserConverter", e);
            }

            return users;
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
            // The list is display only.
            object[] result = null;

            return result;
        }
    }
}
