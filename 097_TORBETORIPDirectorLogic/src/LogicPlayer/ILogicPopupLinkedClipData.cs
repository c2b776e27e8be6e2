/*
 * Read-only data bundling a clip identifier, a menu item text and a position.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicPopupLinkedClipData
    {
        ILogicIDLSMEx IDLSMEx { get; }
        string MenuItem { get; }
        int Position { get; }
    }
}
