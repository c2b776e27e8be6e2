/*
 * Parameters for deleting one asset by ID. They carry a ForceDelete byte, a selected-asset-items
 * choice, Silent and CheckGrowingAndPM flags, and a dictionary that maps int keys to uint tickets.
 */
#pragma warning disable 1591

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicClip
{

    internal interface ILogicDeleteAssetParams : ILogicActionParamsBase
    {
        int AssetID { get; set; }

        byte ForceDelete { get; set; }

        ILogicSelectedAssetItemsChoice UserChoice { get; set; }

        bool Silent { get; set; }

        bool CheckGrowingAndPM { get; set; }
        
        Dictionary<int, uint> TicketsDico { get; set;  }

    }
}
