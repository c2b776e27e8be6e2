/*
 * Filters targets for a multi-binding. From the collection passed as the first of exactly two
 * values, it returns a new collection that holds each non-null target whose Type is not
 * NEARLINE_FCP, in the original order.
 */
using System;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class TargetConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public Object Convert(Object[] value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<ICtrlTarget> result = new ObservableCollection<ICtrlTarget>();

            try
            {
                // Without exactly two values, the result is an empty collection.
                if (value != null && value.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlTarget> allTarget = value[0] as ICtrlObservableCollection<ICtrlTarget>;

                    // If the first value is not a target collection, the cast yields null and the
                    // foreach throws; the catch logs the error and the collection built so far is
                    // returned.
                    foreach (ICtrlTarget target in allTarget)
                    {
                        if (target != null)
                        {
                            if (target.Type != CIPRemoteConstants.XFileBackupType.NEARLINE_FCP)
                            {
                                result.Add(target);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("TargetConverter", ex);
            }

            return result;
        }

        public Object[] ConvertBack(Object value, Type[] targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            Object[] result = null;

            return result;
        }

        #endregion
    }
}
