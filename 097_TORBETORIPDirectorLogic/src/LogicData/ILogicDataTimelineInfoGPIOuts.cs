/*
 * Holds a replaceable list of ILogicDataTimelineInfoGPIOut entries, with no wrapper or cloning of
 * its own.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interface

    internal interface ILogicDataTimelineInfoGPIOuts
    {
        #region properties

        List<ILogicDataTimelineInfoGPIOut> InfoGPIOutList { get; set; }

        #endregion
    }

    #endregion
}
