using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Definition of one user field within a profile, with one backing table name per profile type.
    /// </summary>
    internal interface IDAUFProfileDefinition : IDADataObjectBase<IDAUFProfileDefinition>
    {
        #region -   Properties  -
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> AssetTableName { get; }
        DataPrimitif<string> LogTableName { get; }
        DataPrimitif<string> LogsheetTableName { get; }
        DataPrimitif<string> PlaylistTableName { get; }
        DataPrimitif<string> TimeLineTableName { get; }
        DataPrimitif<string> EditTableName { get; }
        DataPrimitif<string> DC_ProductionTableName { get; }
        DataPrimitif<string> FieldName { get; }
        DataPrimitif<string> ColumnName { get; }
        /// <summary>
        /// FieldType is stored as a byte and read back as the UFType enum.
        /// </summary>
        DataEnum<CIPRemoteConstants.UFType, byte> FieldType { get; }
        DataPrimitif<DateTime> CreationDate { get; }
        DataPrimitif<string> Description { get; }
        DataEnum<CIPRemoteConstants.ProfileTOBEDELETED, byte> ToBeDeleted { get; }
        /// <summary>
        /// OldFieldType holds the previous field type next to FieldType, so both are available when
        /// the type changes.
        /// </summary>
        DataEnum<CIPRemoteConstants.UFType, byte> OldFieldType { get; }
        #endregion

        #region -   Methods -
        /// <summary>
        /// Gives the column name to use when no explicit ColumnName is chosen.
        /// </summary>
        string GetDefaultColumnName();
        /// <summary>Returns the table name of the table where the column is supposed to be, according to the profile type.
        /// Raises an exception if the DAUFProfileDefinition is invalid or if the type does not exist. </summary>
        string GetTableNameForType(CIPRemoteConstants.ProfileType _type);
        #endregion
    }
}
