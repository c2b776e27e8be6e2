namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One element of a playlist transfer buffer, as PlaylistList.FromByte decodes it: the type byte
    /// (0xFF ends the list) and the decoded object.
    /// </summary>
    internal class PlaylistElemTransfert : IDAPlaylistElemTransfert
    {
        public byte Type { get; set; }

        public object PLObject { get; set; }
    }
}
