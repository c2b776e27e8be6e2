using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using System;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un LogicIpdp.ILogicEvent 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicEventPacking : IInfraMonitorable, IDisposable
    {
        /// <summary>
        /// 
        /// Evènement apparu à chaque réception d'un IPDP_AGR_ASSET_ITEM_UPDATED
        /// 
        /// </summary>
        event IPEvent<ILogicEventPacking, ILogicEventData>.IPEventEventHandler eAgrAssetItemUpdated;
    }
}
