namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One element of a transferred playlist stream: its type byte (0xFF ends the stream) and the
    /// object decoded for that type (playlist, element or tag).
    /// </summary>
    internal interface IDAPlaylistElemTransfert
    {
        byte Type { get; set; }
        object PLObject { get; set; }
    }
}
