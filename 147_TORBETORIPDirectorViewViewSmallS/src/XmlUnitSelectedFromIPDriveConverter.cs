/*
 * Picks the XML unit an IP drive uses by default. From exactly two bound values, the collection of
 * XML units and the current IP drive, it returns the first unit whose ID equals the drive's
 * DefaultXMLUnit, or null if there is none. The converter is one-way only.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using System.Windows.Data;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    public class XmlUnitSelectedFromIPDriveConverter : IMultiValueConverter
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
                    ICtrlIPDriveConfig currentIPDrive = values[1] as ICtrlIPDriveConfig;
                    // A missing drive gives -1 here, and -1 from either source is mapped to ID 0.
                    // Example: DefaultXMLUnit -1 selects the unit with ID 0, and DefaultXMLUnit 5
                    // selects ID 5, or null if no unit has that ID.
                    int defaultXmlUnitId = currentIPDrive != null ? currentIPDrive.DefaultXMLUnit : -1;

                    if (defaultXmlUnitId == -1)
                    {
                        defaultXmlUnitId = 0;
                    }

                    // With no drive the lookup is skipped, so the fallback to ID 0 never selects a
                    // unit in that case.
                    if (currentIPDrive != null && allXmlUnit != null)
                    {
                        for (int i = 0; i < allXmlUnit.Count; i++)
                        {
                            if (allXmlUnit[i].ID == defaultXmlUnitId)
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
                // A null values array or a null element in the unit collection throws inside the
                // try; the error is logged and null is returned.
                InfraStaticPublic.Instance.Log.AddException("XmlUnitSelectedFromIPDriveConverter", ex);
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
