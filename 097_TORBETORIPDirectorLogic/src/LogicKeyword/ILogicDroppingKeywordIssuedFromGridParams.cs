/*
 * Parameters for dropping keywords dragged from a keyword grid: the target grid, the tab number as
 * a byte, the start position within that tab, and the drag-drop payload.
 */
namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// Interface for DroppingKeywordIssuedFromGridParams
    /// </summary>
    interface ILogicDroppingKeywordIssuedFromGridParams : ILogicActionParamsBase
    {
        ILogicKeywordGrid InGrid { get; set; }
        byte DropAtTabNum { get; set; }
        int DropStartAtNum { get; set; }
        ILogicKeywordGridElemsDragDrop KeywordGridElemsDragDrop { get; set; }
    }
}
