/*
 * A column as used by filtering: its display and internal names, the table fields behind it, its
 * sort state, and the filter data and input-control kind attached to it. It can be cloned and
 * disposed, and Merge takes values from another column. FilterChoiceValues, FilterDetectFormatType
 * and AcceptedTokenOperator describe which values and operators a filter on the column accepts.
 */
#region "Using..."
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAExpression;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAColumn:ICloneable,IDisposable
    {
        /// <summary>
        /// Retourne le nom d'affichage de la colonne
        /// </summary>
        string DisplayedName{get;}
        List<IDAColumnField> Field { get;set;}
        List<IDAColumnField> FieldOffline { get; set; }
        bool IsFieldOffline { get; }
        /// <summary>
        /// Retourne la valeur TimeCode si la colonne ou les colonnes sont de ce type
        /// </summary>
        CIPRemoteConstants.UFType UFType { get; set; }
        string Name { get; }
        DAColumnName ColumnName { get; }
        int Position { get; set; }
        int Level { get; }
        DAElementType Type { get; }
        CIPRemoteConstants.ColumnOrder Order { get; set; }
        string OrderName { get; set; }
        bool IsSortable { get; set; }
        DAColumnType ColumnType { get; set; }
        DAColumnOrigin Origin { get; }
        IDAFilterData FilterData { get; set; }
        bool IsFilterHeaderReadOnly { get; }
        DAFilterUCType UCFilterType { get; set; }
        List<IDAChoiceValue> FilterChoiceValues { get; }
        DADetectFormatType FilterDetectFormatType { get; }
        /// <summary>
        /// This is a DATokenOperator bit set, so several operators can be allowed at once; for
        /// example And | Or is 0x03.
        /// </summary>
        DATokenOperator AcceptedTokenOperator { get; }
        bool IsSpecialThumbnailColumn { get; set; }
        void Merge(IDAColumn _columnSource);
        void GenerateRequestFromColumn();
    }
}
