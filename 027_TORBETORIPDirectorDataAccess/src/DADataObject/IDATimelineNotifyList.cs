using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Une liste de notification d'action sur une timeline
    /// </summary>
    internal interface IDATimelineNotifyList : IDADataObjectBase<IDATimelineNotifyList>
    {
        /// <summary>
        /// Liste des demandes de notification d'actions sur une timeline
        /// </summary>
        List<IDATimelineNotify> TLNotifications { get; set; }
    }
}
