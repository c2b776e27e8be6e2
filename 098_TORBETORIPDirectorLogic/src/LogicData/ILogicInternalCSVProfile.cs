using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'un ILogicInternalCSVProfile
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInternalCSVProfile : ILogicCSVProfile, ICloneable
    {
        /// <summary>
        /// 
        /// Le profil CSV
        /// 
        /// </summary>
        DataPrimitif<string> Profile { get; }   

        /// <summary>
        /// 
        /// L'ID BDD
        /// 
        /// </summary>
        DataPrimitif<int> ID { get; }       

        /// <summary>
        /// 
        /// Permet de sauvegarder dans la BDD un ILogicInternalCSVProfile
        /// 
        /// </summary>
        /// <returns></returns>
        ReturnCodeGeneric<IDACSVProfile> Save();

        /// <summary>
        /// 
        /// Return a DAObject from this
        /// 
        /// </summary>
        /// <returns>DAOject</returns>
        IDACSVProfile ToIDA();

    }
}
