/*
 * Describes one keyword grid cell: its keyword, number, tab, X and Y position, colours and hidden
 * flag. Save returns a result wrapping the data-access cell, and ToIDA converts without saving.
 * Reset, Clone, a typed Equals and CompareTo complete the set.
 */
using System.Drawing;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What KeywordGridElem offers through this interface.
    /// </summary>
    internal interface ILogicInternalKeywordGridElem : ILogicKeywordGridElem
    {
        ILogicKeyword Keyword { get; set; }
        DataPrimitif<int> Num { get; }
        DataPrimitif<int> TabID { get; }
        /// <summary>
        /// X and Y are bytes, so positions run from 0 to 255.
        /// </summary>
        DataPrimitif<byte> X { get; }
        DataPrimitif<byte> Y { get; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        DataPrimitif<bool> Hide { get; }
        void Reset();
        int CompareTo(object obj);
        ReturnCodeGeneric<IDAKeywordGridElem> Save();
        IDAKeywordGridElem ToIDA();
        object Clone();
        bool Equals( ILogicKeywordGridElem _other );
    }
}
