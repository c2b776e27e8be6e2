namespace TORBETOR.IPDirector.Controler.CtrlData
{

    //=====================================================================================================================================
    //
    //=====================================================================================================================================
    internal class IpdBasedPlaylistTagInfo : ICtrlIpdBasedPlaylistTagInfo
    {
        /// <summary> Gets or sets the tag.</summary>
        /// <value>
        /// The tag.
        /// </value>
        public ICtrlIpdBasedPlaylistTag Tag { get; set; }

        /// <summary> Gets or sets the playlist element.</summary>
        /// <value>
        /// The playlist element.
        /// </value>
        public ICtrlIpdBasedPlaylistElem PlElem { get; set; }

        /// <summary> Gets or sets the playlist.</summary>
        /// <value>
        /// The playlist.
        /// </value>
        public ICtrlIpdBasedPlaylistItem Pl { get; set; }

        /// <summary>
        /// Gets or sets the control player playlist guid.
        /// </summary>
        /// <value>
        /// The control player playlist guid.
        /// </value>
        public System.Guid CtrlPlayerSFGuid { get; set; }

        /// <summary> Gets or sets the tc.</summary>
        /// <value>
        /// The tc.
        /// </value>
        public string TC { get; set; }

        /// <summary> Gets or sets the command.</summary>
        /// <value>
        /// The command.
        /// </value>
        public string command { get; set; }

        /// <summary> Gets or sets the taginfo.</summary>
        /// <value>
        /// The taginfo.
        /// </value>
        public string Taginfo { get; set; }

        /// <summary> Gets or sets a value indicating whether [from playlist].</summary>
        /// <value>
        ///   <c>true</c> if [from playlist]; otherwise, <c>false</c>.
        /// </value>
        public bool FromPlaylist { get; set; }
    }
}
