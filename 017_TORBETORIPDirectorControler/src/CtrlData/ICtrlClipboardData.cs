/*
 * Internal contract for one clipboard entry: a data type, string content and an action type.
 */
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlClipboardData
    {
        CtrlClipboardDataEnum DataType { get; set; }
        string DataContent { get; set; }
        CtrlClipBoardActionType ActionType { get; set; }
    }
}
