/*
 * Exposes a player controller and an asset grid view as read-only properties.
 */
using IpdContextMenu;
using PlayerControler;
namespace ControlPanelUtils
{
    public interface IPlayerContainer
    {
        CPlayerControler PlayerControler { get ; }
        AssetGridView GlobalContextualMenu { get; }
    }
}
