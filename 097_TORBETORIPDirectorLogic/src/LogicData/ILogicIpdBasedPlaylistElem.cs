 namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicIpdBasedPlaylistElem
    /// <summary>   Interface for logic ipd based playlist element. </summary>
    internal interface ILogicIpdBasedPlaylistElem : ICloneable, IEquatable<ILogicIpdBasedPlaylistElem>
    {
        #region Properties

        /// <summary>
        /// ID in DataBase of the ipdBaseddPlaylistElem
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// Id in the database of the asset item
        /// </summary>
        DataPrimitif<int> AssetItemID { get; }

        /// <summary>
        /// Audio Borne In
        /// </summary>
        DataPrimitif<uint> AudioBorneIn { get; }

        /// <summary>
        /// Audio Borne Out
        /// </summary>
        DataPrimitif<uint> AudioBorneOut { get; }

        /// <summary>
        /// Audio effect
        /// </summary>
        DataPrimitif<Int16> AudioEffectDuration { get; }

        /// <summary>
        /// Audio effect in frame
        /// </summary>
        DataPrimitif<byte> AudioEffectType { get; }

     
        /// <summary>
        /// mode of the element
        /// </summary>
        DataEnum<CIPRemoteConstants.BoundariesMode, byte> BoundariesMode { get; }

        /// <summary>
        /// lmu à qui l'element est attribué
        /// </summary>
        DataPrimitif<string> ClipLouthID { get; }


        /// <summary>
        /// Properties of the ChipStatus
        /// </summary>
        DataEnum<CIPRemoteConstants.ClipStatus, byte> ClipStatus { get; }

        /// <summary>
        /// Properties of the comment
        /// </summary>
        DataPrimitif<string> Comment { get; }

         /// <summary>
        ///  Properties of the Custom Field 1
        /// </summary>
        DataPrimitif<string> CustomField1 { get; }

         /// <summary>
        ///  Properties of the Custom Field 2
        /// </summary>
        DataPrimitif<string> CustomField2 { get; }

         /// <summary>
        ///  Properties of the Custom Field 3
        /// </summary>
        DataPrimitif<string> CustomField3 { get; }

         /// <summary>
        ///  Properties of the Custom Field 4
        /// </summary>
        DataPrimitif<string> CustomField4 { get; }

         /// <summary>
        ///  Properties of the Custom Field 5
        /// </summary>
        DataPrimitif<string> CustomField5 { get; }

        /// <summary>
        ///  Properties of the Custom Field 6
        /// </summary>
        DataPrimitif<string> CustomField6 { get; }

        /// <summary>
        ///  The guid of the element in the database
        /// </summary>
        DataPrimitif<Guid> ElemGuid { get; }

        /// <summary>
        /// the type of the element
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsType, byte> ElemType { get; }

        /// <summary>
        /// mode of freeze
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode { get; }

        /// <summary>
        /// Second identity for the element, separate from ElemGuid, which holds the element's own
        /// database guid; the two properties are not interchangeable.
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// ClonableList of LogicDataIdentifiantPlaylist attached to le LogicDataIpdBasedPlaylistElem
        /// </summary>
        ClonableList<ILogicIdentifiantPlaylistElem> IdentifiantPlaylistElems { get; set; }

        /// <summary>
        /// the In virtual of the clip
        /// </summary>
        DataObject<TimeCode> INVirtual { get; }

        /// <summary>
        /// gets or sets the name of the virtual clip
        /// </summary>
        DataPrimitif<string> NameVirtual { get; }

        /// <summary>
        /// gets or sets the number of run loop when this element is aired
        /// </summary>
        DataPrimitif<ushort> NbRunLoop { get; }

        /// <summary>
        /// gets or sets the vector you defined as out virtual
        /// </summary>
        DataObject<TimeCode> OUTVirtual { get; }

        /// <summary>
        /// Element number within its playlist, kept apart from Position, which is an Int16 ordering
        /// slot; this one is an int and is not bounded to the Int16 range.
        /// </summary>
        DataPrimitif<int> PlaylistElemNum { get; }

        /// <summary>
        /// the id in the database of the playlist
        /// </summary>
        DataPrimitif<int> PlaylistItemID { get; }

        /// <summary>
        /// the position of the element in the playlist
        /// </summary>
        DataPrimitif<Int16> Position { get; }

        /// <summary>
        /// recreate the thumbnail
        /// </summary>
        DataPrimitif<bool> RecreateThumbnail { get; }

        /// <summary>
        /// Speed when descending
        /// </summary>
        DataPrimitif<Int16> SpeedD { get; }

        /// <summary>
        /// speed whem rising
        /// </summary>
        DataPrimitif<Int16> SpeedN { get; }

        /// <summary>
        /// the status of the element in the database
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }

        /// <summary>
        /// the mode of the start of the element
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode { get; }

        /// <summary>
        /// the gpi where the element will be triggered
        /// </summary>
        DataPrimitif<byte> StartModeGPI { get; }

        /// <summary>
        /// the time where the element start
        /// </summary>
        DataObject<TimeCode> StartModeTime { get; }

        /// <summary>
        /// the mode operatoire when the clip has been played
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode { get; }


        /// <summary>
        /// le nom de la table si les informations sont dans la basee de donnee
        /// </summary>
        string TableName { get; set; }


        /// <summary>
        /// the identification of the clip in a lsm that is not the current lsm
        /// </summary>
        DataPrimitif<string> ThirdPartyID { get; }


        /// <summary>
        /// gets or sets the last query time of the thumbnail
        /// </summary>
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }

        /// <summary>
        /// the path of last used thumbnail
        /// </summary>
        DataPrimitif<string> ThumbnailTCRefPath { get; }

        /// <summary>
        /// If it is a train, represents the audio IN of the first frame
        /// of the first section where the audio is present,
        /// but not the audio train, in which case it is set to EmptyTimeCode
        /// </summary>
        DataObject<TimeCode> TrainAudioTCIN { get; }

        /// <summary>
        /// If it is a train, this properties represents the audio OUT of the last frame
        /// of the last section where the audio is present,
        /// but not the audio train, in which case it is set to EmptyTimeCode
        /// </summary>
        DataObject<TimeCode> TrainAudioTCOUT { get; }

        /// <summary>
        /// if clip is a train the Delay between the start of the first train section and the start of the second train section. CAN be 0
        /// </summary>
        DataPrimitif<uint> TrainDelay { get; }

        /// <summary>
        /// if the clip is a train, the duration of the delay
        /// </summary>
        DataPrimitif<uint> TrainDelayDuration { get; }

        /// <summary>
        /// if this clip is a train, the train of the video IN
        /// </summary>
        DataObject<TimeCode> TrainVideoTCIN { get; }
        /// <summary>
        /// if this clip is a train, the train of the video OUT
        /// </summary>
        DataObject<TimeCode> TrainVideoTCOUT { get; }

        /// <summary>
        /// Properties of the transition
        /// </summary>
        DataPrimitif<Int16> TransitionTimer { get; }

        /// <summary>
        /// type of the borne in
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn { get; }

        /// <summary>
        /// type of the borne out
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut { get; }

        /// <summary>
        /// the identification of the clip in the lsm
        /// </summary>
        DataPrimitif<string> VarID { get; }

        /// <summary>
        /// the video Borne In
        /// </summary>
        DataPrimitif<uint> VideoBorneIn { get; }

        /// <summary>
        /// the video Borne Out
        /// </summary>
        DataPrimitif<uint> VideoBorneOut { get; }

        /// <summary>
        /// video effect
        /// </summary>
        DataPrimitif<Int16> VideoEffectDuration { get; }

        /// <summary>
        /// video effect in frame
        /// </summary>
        DataPrimitif<byte> VideoEffectType { get; }

        /// <summary>
        /// the Media FIle object uniqueID of the clip / only for Asset Item
        /// </summary>
        DataPrimitif<string> UmID { get; }

        /// <summary>
        /// Is it a black clip ? / only for virtual clip
        /// </summary>
        DataPrimitif<bool> IsBlackClip { get; }

        /// <summary>
        /// Id of unique lsm virtual clip because of business strategy decision let here and used to transform virtual clip in lsmId 
        /// </summary>
        DataPrimitif<string> VirtualVarID { get; }

        /// <summary>
        /// On air time of the element / calculated from the date / not sent from editor
        /// </summary>
        DataObject<TimeCode> OnAirTime { get; }

        /// <summary>
        /// Is it a virtual clip ?
        /// </summary>
        DataPrimitif<bool> IsVirtualClip { get; }

        /// <summary>
        /// <On> Clip Name <Off> Logic.AMPPI.LsmClipName value
        /// </summary>
        DataPrimitif<string> ClipName { get; }

        /// <summary>
        /// Status of item start / end - with ONESTOP, with playout error ( not in IP : LSM_GMErr...
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemPlsStatus, byte> Status { get; }

        /// <summary>
        /// Is it a Train ?
        /// </summary>
        DataPrimitif<bool> IsTrain { get; }

        /// <summary>
        /// video format : not in LSM : Logic.clipType.Range, logic.media.type in IP  
        /// </summary>
        DataPrimitif<byte> VideoFormat { get; }

        /// <summary>
        /// BackColor blue
        /// </summary>
        DataPrimitif<byte> BackColor_B { get; }
        /// <summary>
        /// BackColor green
        /// </summary>
        DataPrimitif<byte> BackColor_G { get; }
        /// <summary>
        /// BackColor red
        /// </summary>
        DataPrimitif<byte> BackColor_R { get; }

        /// <summary>
        /// ForeColor blue
        /// </summary>
        DataPrimitif<byte> ForeColor_B { get; }
        /// <summary>
        /// Forecolor green
        /// </summary>
        DataPrimitif<byte> ForeColor_G { get; }
        /// <summary>
        /// ForeColor Red
        /// </summary>
        DataPrimitif<byte> ForeColor_R { get; }

        /// <summary>
        /// IP Case : Timestamp from media essence, stored as usertimestamp
        /// LSM case : the stored val in LMU (LTC frames base), plays a priority role in valorisation of Tcprimary and Tcusr
        /// </summary>
        DataObject<TimeCode> VideoTCInLTC { get; }

        /// <summary>
        /// IP Case : Timestamp from media essence, stored as usertimestamp, is the same as "LTC" member when no offset.
        /// LSM case : TodLsmStampedVideo Value , after having applied (in this order) Frame Offset(if any defined like in "ResyncWithLTConTOD = IN" case) then sync of  TC1&TOD
        /// </summary>
        DataObject<TimeCode> VideoTCInPrimary { get; }

        /// <summary>
        ///LSM case : the stored user in LMU (LTC frames base), plays a priority role in valorisation of Tcprimary and Tcusr
        /// </summary>
        DataObject<TimeCode> VideoTCInUSR { get; }

        /// <summary>
        /// IP Case : Timestamp from media essence, stored as usertimestamp
        /// LSM case : the stored val in LMU(LTC frames base), plays a priority role in valorisation of Tcprimary and Tcusr
        /// </summary>
        DataObject<TimeCode> VideoTCOutLTC { get; }

        /// <summary>
        /// IP Case : Timestamp from media essence, stored as usertimestamp, is the same as "LTC" member when no offset.
        /// LSM case : TodLsmStampedVideo Value or ResyncTcpimaryvalue, after having applied (in this order) Frame Offset(if any defined like in "ResyncWithLTConTOD = IN" case) then sync of  TC1&TOD 
        /// </summary>
        DataObject<TimeCode> VideoTCOutPrimary { get; }

        /// <summary>
        /// the stored user tc
        ///  LSM case : the stored user in LMU (LTC frames base), plays a priority role in valorisation of Tcprimary and Tcusr
        /// </summary>
        DataObject<TimeCode> VideoTCOutUSR { get; }

        /// <summary>
        /// Not in IP / SN the LSM play
        /// </summary>
        DataPrimitif<uint> LsmSerialNum { get; }
        
        /// <summary>
        /// Audio duration as a timecode, held alongside the audio in and out points rather than
        /// derived on read, so it must be kept consistent with them whenever either bound changes.
        /// </summary>
        DataObject<TimeCode> AudioTCDuration { get; }

        /// <summary>
        /// <On> TC of video or audio, based on Audio or Video timecode type direct link in LSM because not same primary type in audio and video
        /// </<On>,<Off> Because when no Audio Expert installed, the audio Min binding is false <Off>
        /// Timestamp from media essence, take into account the sync value computed from media essence stored UTC according to the primarytype of restespective "track" , isn't managedin the same TC domain as "LTC" because LTC can depend also of imported aux  track
        /// </summary>
        DataObject<TimeCode> AudioTCInLTC { get; }

        /// <summary>
        /// <On> TC of video or audio, based on Audio or Video timecode type direct link in LSM because not same primary type in audio and video
        /// </<On>,<Off> Because when no Audio Expert installed, the audio Min binding is false <Off>
        /// Timestamp from media essence, consider sync correction is false, isn?t managed in the same TC domain as Tcin_LTC because depend also of imported aux  track
        /// </summary> 
        DataObject<TimeCode> AudioTCInPrimary { get; }

        /// <summary>
        /// User stored tc of audio in, values are initialized to video in tc only when tc are always in sync            
        /// </summary>
        DataObject<TimeCode> AudioTCInUSR { get; }

        /// <summary>
        /// <On> TC of video or audio, based on Audio or Video timecode type direct link in LSM because not same primary type in audio and video
        /// </<On>,<Off> Because when no Audio Expert installed, the audio Min binding is false <Off>
        /// Timestamp from media essence, consider sync correction is false, isn?t managed in the same TC domain as Tcout_LTC because depend also of imported aux  track  
        ///</summary>
        DataObject<TimeCode> AudioTCOutLTC { get; }

        ///<summary>
        /// <On> TC of video or audio, based on Audio or Video timecode type direct link in LSM because not same primary type in audio and video
        /// </<On>,<Off> Because when no Audio Expert installed, the audio Min binding is false <Off>
        /// Timestamp from media essence, take into account the sync value computed from media essence stored UTC, isn't managed in the same TC domain as "LTC" because LTC can depend also of imported aux  track
        /// </summary>
        DataObject<TimeCode> AudioTCOutPrimary { get; }

        /// <summary>
        /// User stored tc of audio out, values are initialized to video out tc only when tc are always in sync            
        /// </summary>
        DataObject<TimeCode> AudioTCOutUSR { get; }
        /// <summary>
        /// Gets or sets the logic data ipd based playlist tag list.
        ///  <param name="value">   The logic data ipd based playlist tag. </param>
        /// </summary>
        ClonableList<ILogicIpdBasedPlaylistTag> Tags { get; set; }

        /// <summary>
        /// If it is a train, this properties represents the train video IN after it
        /// has converted into the referential of the train audio
        /// </summary>
        DataObject<TimeCode> TrainVideoTCINPrimary { get; }

        /// <summary>
        /// If it is a train, this properties represents the train video IN after it
        /// has converted into the referential of the train audio
        /// </summary>
        DataObject<TimeCode> TrainVideoTCINUSR { get; }

        /// <summary>
        /// If it is a train, this properties represents the train video OUT after it
        /// has converted into the referential of the train audio
        /// </summary>
        DataObject<TimeCode> TrainVideoTCOUTPrimary { get; }

        /// <summary>
        /// If it is a train, this properties represents the train video OUT after it
        /// has converted into the referential of the train audio
        /// </summary>
        DataObject<TimeCode> TrainVideoTCOUTUSR { get; }
        /// <summary>
        /// Gets or sets the video offset TC in.
        /// </summary>
        DataPrimitif<int> VideoOffsetTCIn { get; }

        /// <summary>
        /// Gets or sets the video offset TC out.
        /// </summary>
        DataPrimitif<int> VideoOffsetTCOut { get; }

        
        /// <summary>
        /// <On> Video Duration
        /// (case EditL Load / Asset creation: calculated in TcInLTC and TcOutLTC referential If Bound in track != Bound created (cut in lower) leading to non aligned value anymore, recalculate theo Duration)
        /// </<On>,<Off> Because when no Audio Expert installed, the audio Min binding is false <Off>
        /// Clip duration based on tc frames base when Tc LTC referential=> so from TC_RECORD tod referential when exist, if not, the lengthis the same in both timecode domain.Consider video track and audio track are the same when video format as multi audio, otherwise in audio multiple track expert install with multiple track defined depending audio binding value
        /// </summary>
        DataObject<TimeCode> VideoTCDuration { get; }

        /// <summary>
        /// Type of primary timecode in asset item : example a aux can be define as primairy TCType, then the asset is using aux track regenTcValue and primaryType as primtary timecode type
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> AssetItemPrimaryType { get; }

        /// <summary>
        /// <On> the primary timecode in a track type when aux is defined as primary timecode type ,this value should be used to replace the single video timecode value <Off>
        /// <On>protect in is the time that prevent the user to cut the beginning of the asset. This value is frame strict value and is in properties referential, depending basic video tc primary type value, at clip import, this value is 0, then compute at asset creation / modification
        /// </summary> 
        DataPrimitif<uint> ProtectIn { get; }

        /// <summary>
        /// <On> the primary timecode in a track type when aux is defined as primary timecode type ,this value should be used to replace the single video timecode value <Off>
        /// <On>protect Out_LTC is the time that prevent the user to cut the end of the asset. This value is frame strict value and is in properties referential, depending basic video tc primary type value, at clip import, this value is 0, then compute at asset creation / modification
        /// </summary>
        DataPrimitif<uint> ProtectOut { get; }

        /// <summary>
        /// <On>id of related AString Item, index in stream item store member
        /// </<On>,<Off> by definition AStreamItem valid, and streamID affected  at import, if entry with ID == -1 Astream(lsmssModel)/asset(datamodelIP) => ipd cannot write playlist <Off>
        /// </summary>
        DataPrimitif<int> AssetID { get; }

        /// <summary>
        /// protect In converted in primaryTimecode referential
        /// when asset item is time line only
        /// reference limit in used with a cut before the reference limit in will have no effect
        /// </summary>
        DataObject<TimeCode> LimitINPrimary { get; }

        /// <summary>
        /// protect Out converted in primaryTimecode referential
        /// when asset item is time line only
        /// reference limit Out used with a cut after the reference limit in will have no effect
        /// </summary>
        DataObject<TimeCode> LimitOUTPrimary { get; }

        /// <summary>
        ///  protect In converted in LongiTudinalTimeCode referential
        /// reference limit in used with a cut before the reference limit in will have no effect
        /// </summary>
        DataObject<TimeCode> LimitInLTC { get; }

        /// <summary>
        /// protect Out converted in LongiTudinalTimeCode referential
        /// when asset item is time line only
        /// reference limit Out used with a cut after the reference limit in will have no effect
        /// </summary>
        DataObject<TimeCode> LimitOutLTC { get; }

        /// <summary>
        /// <On> Offset value to apply to the video audio in timecode, when one of them we not in time line
        /// Is to apply when we need to cut one of these element before the other. In case of offset the other is shrink forward to the reference limit in </<On>,<Off> It's on those items that the sync should apply. It is then possible to have a video not usable at all because if only this one has been choosen sync will shrink the video as needed. <Off>
        /// (In IP: applied to USerTimestamp). Should be always 0 when IRD not yet in SendToPlaylist (otherwise, can generate regression with child tc different from parent, at Load time. For instance preview new apply Offset only if reference is in and Tod. <On>Offset Apply to  user timecode field to create maximum duration (no out)<Off>
        /// This value is frame strict value and is in properties referential, depending basic video tc type value. This member is saved in db.
        /// </summary>
        DataPrimitif<int> AudioOffsetTCIn { get; }

        /// <summary>
        /// <On> Offset value to apply to the video audio out timecode, when one of them we not in time line
        /// Is to apply when we need to cut one of these element before the other. In case of offset the other is shrink forward to the reference limit out </<On>,<Off> It's on those items that the sync should apply. It is then possible to have a video not usable at all because if only this one has been choosen sync will shrink the video as needed. <Off>
        /// (In IP: applied to USerTimestamp). Should be always 0 when IRD not yet in SendToPlaylist (otherwise, can generate regression with child tc different from parent, at Load time. For instance preview new apply Offset only if reference is out and Tod. <On>Offset Apply to  user timecode field to create maximum duration (no out)<Off>
        /// This value is frame strict value and is in properties referential, depending basic video tc type value. This member is saved in db.
        /// This member is saved in db.
        /// </summary>
        DataPrimitif<int> AudioOffsetTCOut { get; }


        /// <summary>
        /// If it is a train, this properties represents the train audio OUT after it
        /// has converted into the referential of the train video.
        /// It is the "User and possible primary TC" from Media essence
        /// </summary>
        DataObject<TimeCode> TrainAudioTCOUTPrimary { get; }

        /// <summary>
        /// If it is a train, this properties represents the train audio OUT after it
        /// has converted into the referential of the train video
        /// </summary>
        DataObject<TimeCode> TrainAudioTCOUTUSR { get; }

        /// <summary>
        /// If it is a train, this properties represents the train audio IN after it
       /// has converted into the referential of the train video.  
       ///It is the "User and possible primary TC" from Media essence
        /// </summary>
        DataObject<TimeCode> TrainAudioTCINPrimary { get; }

        /// <summary>
        /// If it is a train, this properties represents the train audio IN after it
        /// has converted into the referential of the train video
        /// </summary>
        DataObject<TimeCode> TrainAudioTCINUSR { get; }

        /// <summary>
        /// ref camera, from XT info
        /// </summary>
        DataPrimitif<string> AssetItemCamera { get; }

        /// <summary>
        /// Is it a clip train ?
        /// </summary>
        DataPrimitif<bool> AssetItemIsTrain { get; }

        /// <summary>
        /// Counts of high-resolution files for the asset item, used together with the
        /// low-resolution, XT and offline counts below.
        /// </summary>
        DataPrimitif<int> NbFileHI { get; }
        /// <summary>
        /// Count of low-resolution files for the asset item.
        /// </summary>
        DataPrimitif<int> NbFileLO { get; }
        /// <summary>
        /// Count of high-resolution copies on XT servers.
        /// </summary>
        DataPrimitif<int> NbXTHI { get; }
        /// <summary>
        /// Count of low-resolution copies on XT servers.
        /// </summary>
        DataPrimitif<int> NbXTLO { get; }
        /// <summary>
        /// Count of low-resolution files that are offline; the casing differs from NbFileHiOffline,
        /// and both names are used as they stand.
        /// </summary>
        DataPrimitif<int> NbFileLOOffline { get; }
        /// <summary>
        /// Count of high-resolution files that are offline.
        /// </summary>
        DataPrimitif<int> NbFileHiOffline { get; }

	
	    /// <summary>
	    /// Display key built from the lsm label and the camera, as the trailing note says; it is
	    /// derived text, so a change to either source field must be reflected here.
	    /// </summary>
	    DataPrimitif<String> AssetItemDisplayLsmKey { get; }//[lsmLabel|camera] a concanenation of camera and lsmLabel fields of this class to display info in combobox of IRD log
	
		/// copy of asset mode : it is a copy because we need to avoid delay request betwéen each asset item when we load a playlist
		/// max: One lsm item (AN) need to read a lot of Es informations.It is why we don't want hazardous re-reads for asset items with same valassetId				
		DataEnum<CIPRemoteConstants.FillAndKeyType, byte> FillKeyType { get; }
		/// <summary>
		/// Mode of the asset item, held on the element as a copy in the same way as FillKeyType
		/// above, so loading a playlist does not need a request per asset item.
		/// </summary>
		DataEnum<CIPRemoteConstants.Mode, byte> AssetItemMode { get; }			
		
		/// <summary>
		/// In user and possible primary TC (is the same as Tcin_USR or priary if the tc type link to the video timecode is not usr)
		///  user correspond to the user value TC stored Eampale lmu are stored with USR Value = tag - Off</On>
		///  TC from  from media essence at opening time or project metadata
		/// </summary>
		DataObject<TimeCode> LimitInUSR { get; }

		/// <summary>
		///Out user and possible primary TC (is the same as Tcin_USR or priary if the tc type link to the video timecode is not usr)
		///  user correspond to the user value TC stored Eampale lmu are stored with USR Value = tag - Off</On>
		///  TC from  from media essence at opening time or project metadata
		/// </summary>
		DataObject<TimeCode> LimitOutUSR { get; }
		
		/// record the lsm reference (the database primary key when the lsm is configured in database)
		DataPrimitif<int> AssetItemLsmID { get; }
		
		/// reference camera when this info is supply by the machine, want to avoid this member because it is media info and shoudl be accessed witht eh streamItem which would show AStream items insatead of file objet <OFF>
		DataPrimitif<String> AssetItemCameraName { get; }

		/// set when download restore task is complete from lsmListView, to rebuild XtList of all playlistelems that reference the restored element
		DataEnum<CIPRemoteConstants.OnlineStatus, byte> AssetItemOnlineStatus { get; }

		/// convert element to element array of strings which replace media id by name in run log
		string ConvertElemDataToGridData(CIPRemoteConstants.PlaylistColumnsType _columnType);

        /// <summary>
        /// Pending playlist operation for this element; it is read-only here, so callers observe
        /// the operation but cannot set it through this contract.
        /// </summary>
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType
        {
            // Read-only by contract even though the summary wording elsewhere says "gets or sets".
            get;
        }

        /// <summary>
        /// gets or sets the on air time as will run log an will not be sent
        /// </summary>
        DataObject<TimeCode> OnAirTimeAsWillRunLog
        {
            // Read-only by contract; the summary says this value is not sent, so it stays local to
            // the as-will-run log.
            get;
        }

        /// <summary>
        /// gets or sets the number of run loop when this element is aired temporary 
        /// </summary>
        DataPrimitif<int> NbRunLoopToExecuted
        {
            // Int run-loop counter, unlike NbRunLoop, which is ushort; a count copied from
            // NbRunLoop always fits, but a value going back the other way can exceed ushort.
            get;
        }

        /// <summary>
        /// Channel as free text, separate from the numeric LsmPlaylistNum that the playlist item
        /// exposes.
        /// </summary>
        DataPrimitif<string> Channel { get; }
        #endregion
    }
    #endregion
}
