using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalLog
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalLog : ILogicLog, ICloneable, IConvertible<IDALog>
    {
        /// <summary>
        /// 
        /// Hack pour les logs mais attention la TC Start n'est pas multicam mais elle sera multicam dans l'avenir...
        /// 
        /// </summary>
        TimeCodeGlobalInfo TimeCodeGlobalInfo { get; set; }

        /// <summary>
        /// 
        /// Change le profil de ce log
        /// 
        /// </summary>
        /// <param name="_profile">le nouveau profil</param>
        void SetProfile(ILogicMetaDataProfile _profile);

        /// <summary>
        /// 
        /// Sauvegarde le Log en base de données.
        /// 
        /// </summary>
        /// <returns>
        ///     Le statut de l'opération Save (ReturnCode) ainsi que le DADbJMediaKey
        ///     associé en image à cette opération (généré automatiquement ou déjà existant
        ///     s'il s'agit d'un Update).
        /// </returns>
        ReturnCodeGeneric<IDALog> Save(bool _resetAllWasChange, int _userId, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword);

        //---------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// 
        /// Recopie un objet de plus bas niveau directement dans cet objet
        /// Attention, des stuffe sont identique mais je ne peux pas les mettre en commun à cause de la sérialisation
        /// 
        /// </summary>
        /// <param name="_daObject">objet source</param>
        void From(IDALog _daObject,bool _ignoreLogsMetadata, IDAProfile _LogAKProfileType);
    }
}
