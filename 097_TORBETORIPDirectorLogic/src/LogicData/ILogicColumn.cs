/*
 * Describes a column's name, position, level, sort order, width, filter data and the choice values
 * it offers for filtering. Almost every member is a settable property, so implementations hold
 * mutable state that any holder of the interface can change. IsFilterHeaderReadOnly is the one
 * get-only property. Three methods act on that state: refreshing possible values, generating a
 * request and merging another column. ICloneable adds an untyped Clone whose result callers must
 * cast back.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicChannelManager;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicColumn : ICloneable
    {
        String DisplayedName { get; set; }
        LogicFilter.LogicColumnName ColumnName { get; set; }
        CIPRemoteConstants.UFType UFType { get; set; }
        Int32 Position { get; set; }
        Int32 Level { get; set; }
        LogicFilter.LogicElementType Type { get; set; }
        CIPRemoteConstants.ColumnOrder Order { get; set; }
        Double Width { get; set; }
        Double MinWidth { get; set; }
        String OrderName { get; set; }
        LogicFilter.LogicColumnType ColumnType { get; set; }
        LogicFilter.LogicColumnOrigin Origin { get; set; }
        ILogicFilterData FilterData { get; set; }
        /// <summary>
        /// Holds ILogicChoiceValue entries, which are themselves cloneable.
        /// </summary>
        List<ILogicChoiceValue> FilterChoiceValues { get; set; }
        LogicFilter.LogicDetectFormatType FilterDetectFormatType { get; set; }
        LogicFilter.LogicTokenOperator AcceptedTokenOperator { get; set; }
        Boolean IsSpecialThumbnailColumn { get; set; }
        Boolean IsSortable { get; set; }
        Boolean IsVisible { get; set; }
        /// <summary>
        /// Get-only, unlike its neighbours, so any value comes from the implementation rather than
        /// from callers.
        /// </summary>
        Boolean IsFilterHeaderReadOnly { get; }
        Boolean IsStaticColumn { get; set; }
        Boolean IsDebug { get; set; }
        Boolean IsLastLevel { get; set; }
        int UFID { get; set; }

        void RefreshPossibleValues();
        void GenerateRequestFromColumn();
        void Merge(ILogicColumn _columnSource);
    }
}
