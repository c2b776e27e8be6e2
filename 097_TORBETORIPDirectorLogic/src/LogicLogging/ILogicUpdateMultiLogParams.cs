/*
 * Input contract for editing several logs at once: a single Log alongside the ListLogs list, plus
 * a MultiEditClear flag.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicLogging
{
    internal interface ILogicUpdateMultiLogParams : ILogicActionParamsBase
    {
        ILogicLog Log { get; set; }

        List<ILogicLog> ListLogs { get; set; }

        bool MultiEditClear { get; set; }
    }
}
