using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicInternalLogsheetRelevantMedia
    /// 
    /// </summary>
    internal interface ILogicInternalLogsheetRelevantMedia : ILogicLogsheetRelevantMedia, ICloneable, IComparable<ILogicLogsheetRelevantMedia>
    {
        /// <summary>
        /// 
        /// L'ID
        /// 
        /// </summary>
        DataPrimitif<int> ID { get; }       // 0 = new objet

        /// <summary>
        /// 
        /// Permet de sauvegarder dans la BDD un ILogicInternalLogsheetRelevantMedia
        /// 
        /// </summary>
        /// <param name="_resetAllWasChange">vrai s'il faut au préalable du save appeler ResetAllWasChange sur les UF</param>
        /// <returns></returns>
        ReturnCodeGeneric<IDALogsheetRelevantMedia> Save(bool _resetAllWasChange);
       
    }
}
