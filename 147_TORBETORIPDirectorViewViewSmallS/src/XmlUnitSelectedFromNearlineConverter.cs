/*
 * Finds the XML unit that a nearline storage refers to. Given exactly two bound values, the unit
 * collection and an ICtrlStorage, it returns the first unit whose ID equals the storage's
 * XMLUnitID, or null when nothing matches. ConvertBack is not supported.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Data;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class XmlUnitSelectedFromNearlineConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public Object Convert(Object[] values, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            ICtrlXMLUnit result = null;

            try
            {
                // A null values array throws here, and a null element inside the unit collection
                // throws in the loop; both are logged and null is returned.
                if (values.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlXMLUnit> allXmlUnit = values[0] as ICtrlObservableCollection<ICtrlXMLUnit>;
                    ICtrlStorage currentNearline = values[1] as ICtrlStorage;

                    if (currentNearline != null && allXmlUnit != null)
                    {
                        for (int i = 0; i < allXmlUnit.Count; i++)
                        {
                            // There is no fallback ID, so an XMLUnitID with no matching unit
                            // leaves the selection empty.
                            if (allXmlUnit[i].ID == currentNearline.XMLUnitID)
                            {
                                result = allXmlUnit[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("XmlUnitSelectedFromNearlineConverter", ex);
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
