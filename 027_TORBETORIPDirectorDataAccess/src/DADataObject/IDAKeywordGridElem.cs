/*
 * Describes one keyword grid cell: tab, number, byte X/Y position, visibility, colours and
 * selection, plus the keyword it holds. It sits within a hierarchical data object.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordGridElem : IDAHierarchicalDataObject<IDAKeywordGridElem>
    {
        DataPrimitif<int> TabID { get; }
        DataPrimitif<int> Num { get; }
        DataPrimitif<int> KWID { get; }
        DataPrimitif<byte> PositionX { get; }
        DataPrimitif<byte> PositionY { get; }
        DataPrimitif<bool> Hide { get; }
        /// <summary>
        /// Colours here are ints, unlike the Color properties of IDAKeywordData, so moving between
        /// the two needs a conversion.
        /// </summary>
        DataPrimitif<int> BackColor { get; }
        DataPrimitif<int> ForeColor { get; }
        DataPrimitif<bool> IsSelected { get; }
        
        IDAKeyword Keyword { get; }
    }
}
