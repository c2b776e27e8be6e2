namespace RollControler
{
    using IpdDataObject;
    using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

    public partial class CRollControler
    {
        /// <summary>
        /// Name, variable ID and SQL status of playlist _PlaylistID, for the messages about a playlist
        /// already playing; empty names and ST_Undefined when it cannot be read.
        /// </summary>
        private static void GetPlaylistNameAndVarID(int _PlaylistID, out string _Name, out string _VarID, out CIPRemoteConstants.SQLStatus _Status)
        {
            _Name = "";
            _VarID = "";
            _Status = CIPRemoteConstants.SQLStatus.ST_Undefined;
            PlaylistItem playlist = new PlaylistItem();
            playlist.ID.Value = _PlaylistID;
            if (playlist.LoadFromDB())
            {
                _Name = playlist.Name.Value;
                _VarID = playlist.VarID.Value;
                _Status = playlist.SQLStatus.Value;
            }
        }
    }
}
