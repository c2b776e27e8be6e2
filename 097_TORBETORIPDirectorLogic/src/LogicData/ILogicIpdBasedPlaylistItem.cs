namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Logic.LogicBin;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System.Collections.Generic;

    #region ILogicIpdBasedPlaylistItem
    /// <summary>   Interface for logic ipd based playlist item. </summary>
    internal interface ILogicIpdBasedPlaylistItem : ICloneable, ILogicSendTo, ILogicBinElem
    {
       

        #region Properties

        /// <summary>
        /// Id of the AuxTrack used by this playlist, only one per playlist, except train which are automatically extracted in audioTrack
        /// </summary>
        DataPrimitif<string> AuxTrackID { get; }

        /// <summary>
        /// The nuber of clip in playlist
        /// </summary>
        DataPrimitif<Int16> ClipCount { get; }

        /// <summary>
        /// Date of the creation of the playlist
        /// </summary>
        DataPrimitif<DateTime> CreationDate { get; }

        /// <summary>
        /// Date when the playlist was loaded in the playlist list
        /// </summary>
        DataPrimitif<DateTime> LastUseDate { get; }

        /// <summary>
        /// Description field of the playlist
        /// </summary>
        DataPrimitif<string> Description { get; }

        /// <summary>
        /// take value of LsmPlaylistNum and SortLsmPlaylistNum,
        /// in order to get ability to display variable type in grid order by
        /// </summary>
        DataPrimitif<string> DisplayLsmPlaylistNum { get; }

        /// <summary>
        /// Duration of the playlist, unit is depending primaryTimecodeType
        /// </summary>
        DataPrimitif<Int32> Duration { get; }

        /// <summary>
        /// Type of identifier used by LSM e.g. CLIP_NAME, FRAME#
        /// </summary>
        DataPrimitif<byte> ElemPlsIDType { get; }

        /// <summary>
        /// guid of the logicElem
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// The flag: true if the Playlist as audio item split in audioPart
        /// </summary>
        DataPrimitif<bool> HasSplitAudio { get; }

        /// <summary>
        /// Flag to know what kind of lib asset the playlist contains     
        /// false [Playlist mode] true [TimeLine mode]
        /// </summary>
        DataPrimitif<bool> IsTimeLine { get; }

        /// <summary>
        /// Channel number when this playlist is broadcasted
        /// </summary>
        DataPrimitif<Int16> LsmPlaylistNum { get; }

        /// <summary>
        ///  Unique refereces for this playlist (reference from the LSM)
        ///  IP case : correspond tothe LongintVideoTodField of the VideoTCInPrimaryTC of the firstElem
        ///  Warning : in LSM case, not unique for the LSM 
        /// </summary>
        DataPrimitif<uint> LsmSerialNum { get; }

        /// <summary>
        /// Mode of the playlist item, of the same enum type as the asset item mode that each
        /// element copies.
        /// </summary>
        DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; }

        /// <summary>
        /// <On>Not in IP</On>
        /// <ON>Number of the output audio (AN Output audio Id or ifb offsideoutput Channel</ON>
        /// </summary>
        DataPrimitif<Int16> NbOutputAudio { get; }

        /// <summary>
        /// The owner of the playlist
        /// </summary>
        DataPrimitif<string> Owner { get; }

        /// <summary>
        /// List of the items of the playlist
        /// </summary>
        ILogicIpdBasedPlaylist Playlist { get; set; }

        /// <summary>
        /// Mode of regeneration
        /// </summary>
        DataPrimitif<byte> RegenMode { get; }

        /// <summary>
        /// Timecode referecnce for the regeneration
        ///contain the TC_PRIMARY referencythat TC_RECORD is associated with in the editL Project
        /// </summary>
        DataPrimitif<uint> RegenTC { get; }

        /// <summary>
        /// Role of the item
        /// </summary>
        DataEnum<CIPRemoteConstants.Role, byte> Role { get; }

        /// <summary>
        /// Num used for order by when the user sort the clip in the playlistView
        /// </summary>
        DataPrimitif<string> SortLsmPlaylistNum { get; }

        /// <summary>
        /// status of the playlist in the database [delete, insert, modify]
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }


        /// <summary>
        /// Id of the media of the playlist /only for Asset Item Playlist
        /// </summary>
        DataPrimitif<string> UmID { get; }

        /// <summary>
        ///  id of a virtual clip used with a jog / only for virtual Playlist
        /// </summary>
        DataPrimitif<string> VarID { get; }

        /// <summary>
        /// Pending operation for the item, of the same enum type as the one used by elements and
        /// tags.
        /// </summary>
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; }

        /// <summary>
        /// gets or sets the playlist Id of the playlist who is a playlist record
        /// </summary>
        DataPrimitif<int> PlaylistID { get; }

        /// <summary>
        /// Unlike most fields here, the database id is settable, so it can be assigned after an
        /// insert.
        /// </summary>
        DataPrimitif<Int32> ID { get; set; }

        /// <summary>
        /// Guid of the playlist that this one was created from, kept apart from Guid; it is
        /// settable.
        /// </summary>
        DataPrimitif<System.Guid> OriginalPlGuid { get; set; }

        #endregion
    }
    #endregion
}
