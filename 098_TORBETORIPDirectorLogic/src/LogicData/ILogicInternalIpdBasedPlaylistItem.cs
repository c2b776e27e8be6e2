using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBin;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalIpdBasedPlaylistItem
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalIpdBasedPlaylistItem : ILogicIpdBasedPlaylistItem, ICloneable, ILogicSendTo, ILogicBinElem,
                                                            IConvertible<IDAIpdBasedPlaylistItem>
    {
        /// <summary>
        /// 
        /// Utilisé pour l'updateRule avec les drop dans l'arborescence d'IPDirecto :
        /// L'élément est très légèrement updaté sans que tout la base locale ne soit regénérée
        /// 
        /// </summary>
        /// <param name="_obj"></param>
        /// <param name="_loadIpdBasedPlaylist"></param>
        void From(IDAIpdBasedPlaylistItem _obj, bool _loadIpdBasedPlaylist = true);
    }
}
