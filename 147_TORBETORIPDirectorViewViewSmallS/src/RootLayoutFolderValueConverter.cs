/*
 * Turns a bound collection of layout folders into a new list of only the folders whose RootFolder
 * is true, in their original order. Any other value passes through unchanged, and converting back
 * is not supported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class RootLayoutFolderValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // The as-cast gives null for any other type, and for null itself, so filtering is
                // skipped and the input is returned as is.
                ObservableCollection<ICtrlLayoutFolder> l_LayoutFolders = (value as ObservableCollection<ICtrlLayoutFolder>);

                if (l_LayoutFolders != null)
                {
                    IList<ICtrlLayoutFolder> _rootLayout = new List<ICtrlLayoutFolder>();
                    foreach (ICtrlLayoutFolder layoutFolder in l_LayoutFolders)
                    {
                        if (layoutFolder.RootFolder == true)
                        {
                            _rootLayout.Add(layoutFolder);
                        }
                    }


                    return _rootLayout;

                }
            }

            catch (Exception ex)
            {
                // The exception is logged and the original value returned, so a failure shows the
                // unfiltered collection instead of breaking the binding.
                InfraStaticPublic.Instance.Log.AddException("RootLayoutFolderValueConverter", ex);

            }
                return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
