/*
 * Holds a list of ICtrlDataTimelineInfoGPIOut items. The property hands out and replaces the list
 * reference itself, and the list stays null until a caller assigns one.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class DataTimelineInfoGPIOuts : ICtrlDataTimelineInfoGPIOuts
    {
        #region Properties

        public List<ICtrlDataTimelineInfoGPIOut> InfoGPIOutList
        {
            get
            {
                return m_InfoGPIOutList;
            }
            set
            {
                m_InfoGPIOutList = value;
            }
        }
        private List<ICtrlDataTimelineInfoGPIOut> m_InfoGPIOutList;

        #endregion Properties
    }
}
