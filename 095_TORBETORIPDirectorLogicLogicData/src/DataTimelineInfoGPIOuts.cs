/*
 * Wraps a list of GPI output settings in one object. The list is null until assigned, and the
 * property stores and returns it by reference, so edits are shared with whoever supplied it.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DataTimelineInfoGPIOuts : ILogicDataTimelineInfoGPIOuts
    {
        #region Private Media
        private List<ILogicDataTimelineInfoGPIOut> m_InfoGPIOutList;
        #endregion

        #region Configurable Methods
        public List<ILogicDataTimelineInfoGPIOut> InfoGPIOutList { get { return m_InfoGPIOutList; } set { m_InfoGPIOutList = value; } }
        #endregion
    }
}
