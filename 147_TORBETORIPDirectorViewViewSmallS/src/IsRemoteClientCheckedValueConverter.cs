/*
 * Decides whether a remote client shows as checked. A multi-binding passes the client and a
 * collection of clients, and the converter returns true when any client in the collection has the
 * same MachineIP, compared with ==. The converter is one-way: ConvertBack throws.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Data;


namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class IsRemoteClientCheckedValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public Object Convert(Object[] values, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            bool result = false;

            try
            {
                // Any value count other than two gives false without looking at the inputs.
                if (values.Length == 2)
                {
                    ICtrlRemoteClient remoteClientIn = values[0] as ICtrlRemoteClient;
                    ICtrlObservableCollection<ICtrlRemoteClient> allRemoteClient = values[1] as ICtrlObservableCollection<ICtrlRemoteClient>;

                    // If either value is not of the expected type, the cast gives null and the
                    // loop or the comparison throws; the catch logs the error and false is
                    // returned. Example: with collection IPs A and B and input IP B, the result is
                    // true.
                    foreach (ICtrlRemoteClient remoteClient in allRemoteClient)
                    {
                        if (remoteClient.MachineIP == remoteClientIn.MachineIP)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IsRemoteClientCheckedValueConverter", ex);
            }

            return result;
        }

        public Object[] ConvertBack(Object value, Type[] targetTypes, Object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
