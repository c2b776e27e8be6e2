/*
 * Declares two player-item queries, each returning its list together with a ReturnCode.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Elementary services on PlayerItem.
    /// </summary>
    internal interface IDAPlayerItemStatic
    {
        ReturnCodeGeneric<List<IDAPlayerItem>> GetPlayerItemsWithRights();
        /// <summary>
        /// Only the players of the XT with the given _lsmSerialNum.
        /// </summary>
        ReturnCodeGeneric<List<IDAPlayerItem>> GetAllPlayersOfXT(uint _lsmSerialNum);
    }
}
