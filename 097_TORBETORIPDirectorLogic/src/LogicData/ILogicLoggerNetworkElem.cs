using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a logger element in the network (Storage and Media)
    /// </summary>
    interface ILogicLoggerNetworkElem
    {
        #region Properties

        /// <summary>
        /// Local Storage
        /// </summary>
        ILogicStorage Storage { get; set; }

        /// <summary>
        /// Get the list of local media which added the element DataGrid Logger Network
        /// This is the element of IsUsedForNetwork
        /// </summary>
        List<ILogicMedia> Medias { get; set; }

        #endregion Properties
    }
}
