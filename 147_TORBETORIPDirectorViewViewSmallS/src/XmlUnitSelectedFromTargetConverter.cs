/*
 * Resolves the XML unit assigned to a target for a multi-binding. The first value is the unit
 * collection and the second is the current target, and the first unit with the target's XMLUnitID
 * is returned. A missing target, a missing collection, a wrong value count or an ID with no match
 * all give null.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Data;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class XmlUnitSelectedFromTargetConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public Object Convert(Object[] values, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
        {
            ICtrlXMLUnit result = null;

            try
            {
                if (values.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlXMLUnit> allXmlUnit = values[0] as ICtrlObservableCollection<ICtrlXMLUnit>;
                    ICtrlTarget currentTarget = values[1] as ICtrlTarget;

                    if (currentTarget != null && allXmlUnit != null)
                    {
                        for (int i = 0; i < allXmlUnit.Count; i++)
                        {
                            // The loop stops at the first matching ID, so if two units share an ID
                            // the earlier one wins. Example: for units with IDs 1, 4 and 4 and an
                            // XMLUnitID of 4, the second unit is returned.
                            if (allXmlUnit[i].ID == currentTarget.XMLUnitID)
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
                InfraStaticPublic.Instance.Log.AddException("XmlUnitSelectedFromTargetConverter", ex);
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
