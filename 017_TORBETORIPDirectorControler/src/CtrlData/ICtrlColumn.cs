/*
 * Internal contract for one grid column: names and origin, position and level, sort order, widths,
 * visibility and debug flags, UF type and id, and filtering through FilterData, FilterChoiceValues
 * and an accepted token operator. Through ICtrlLogicActionBase it is also a logic action.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// IEquatable makes List&lt;ICtrlColumn&gt;.Contains, IndexOf and Remove use the typed Equals
    /// instead of reference equality.
    /// </summary>
    internal interface ICtrlColumn : ICtrlLogicActionBase, IEquatable<ICtrlColumn>
    {
        bool IsMovable { get; set; }
        string DisplayedName { get; set; }
        CtrlColumnName ColumnName { get; set; }
        CtrlColumnOrigin ColumnOrigin { get; set; }
        CIPRemoteConstants.UFType UFType { get; set; }
        int Position { get; set; }
        int Level { get; set; }
        string OrderName { get; set; }
        bool IsSortable { get; set; }
        CtrlColumnType ColumnType { get; set; }
        CtrlColumnDataType ColumnDataType { get; set; }
        CtrlElementType Type { get; set; }
        CIPRemoteConstants.ColumnOrder Order { get; set; }
        double Width { get; set; }
        double MinWidth { get; set; }
        ICtrlFilterData FilterData { get; set; }
        /// <summary>
        /// IsFilterHeaderReadOnly and ColumnKey have no setter, so only implementations decide
        /// their values.
        /// </summary>
        bool IsFilterHeaderReadOnly { get; }
        List<ICtrlChoiceValue> FilterChoiceValues { get; set; }
        CtrlTokenOperator AcceptedTokenOperator { get; set; }
        bool IsSpecialThumbnailColumn { get; set; }
        string ColumnKey { get;  }
        bool IsVisible { get; set; }
        bool IsDebug { get; set; }
        bool IsLastLevel { get; set; }
        int UFID { get; set; }
        bool IsStaticColumn { get; set; }
    }
}
