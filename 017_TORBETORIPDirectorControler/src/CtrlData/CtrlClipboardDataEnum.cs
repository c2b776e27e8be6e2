/*
 * Byte kind of clipboard content. None is zero, so an unset field reads as None.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlClipboardDataEnum : byte
    {
        None,
        Playlist,
        PLaylistElem,
        Asset,
        Media,
        AssetItem,
        Timeline,
        Edit
    }
}
