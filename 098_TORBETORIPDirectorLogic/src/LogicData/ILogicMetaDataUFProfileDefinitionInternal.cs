using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicMetaDataUFProfileDefinitionInternal
    /// 
    /// </summary>
    internal interface ILogicMetaDataUFProfileDefinitionInternal : ILogicMetaDataUFProfileDefinition, ICloneable, IEquatable<ILogicMetaDataUFProfileDefinition>, IConvertible<IDAUFProfileDefinition>
    {
        #region interne
        /// <summary>
        /// 
        /// La date de création de l'UF
        /// 
        /// </summary>
        DataPrimitif<DateTime> CreationDate { get; }

        /// <summary>
        /// 
        /// Duplication complete (le sys render param est dupliqué)
        /// 
        /// </summary>
        /// <returns>un objet cloné</returns>
        ILogicMetaDataUFProfileDefinitionInternal CloneInternal();

        /// <summary>
        /// 
        /// Le nom de la clef en table asset
        /// 
        /// </summary>
        DataPrimitif<string> AssetTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table log
        /// 
        /// </summary>
        DataPrimitif<string> LogTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table logsheet
        /// 
        /// </summary>
        DataPrimitif<string> LogsheetTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table palylist
        /// 
        /// </summary>
        DataPrimitif<string> PlaylistTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table GraphicsTimeLine
        /// 
        /// </summary>
        DataPrimitif<string> TimeLineTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table Edit
        /// 
        /// </summary>
        DataPrimitif<string> EditTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la clef en table Production
        /// 
        /// </summary>
        DataPrimitif<string> DC_ProductionTableName { get; }

        /// <summary>
        /// 
        /// Le nom de la colone physique en BD
        /// 
        /// </summary>
        DataPrimitif<string> ColumnName { get; }
        #endregion

    }
}
