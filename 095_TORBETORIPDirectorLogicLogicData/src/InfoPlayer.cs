/*
 * Holds a player's state for the logic layer as a flat set of wrapped values, one DataPrimitif or
 * DataObject per property, and can build that state from a data-access IDAInfoPlayer. The
 * parameterless constructor creates every wrapper. The IDAInfoPlayer constructor chains to it and
 * then calls CopyFrom on each wrapper with the source member of the same name. Setters are
 * private, so the wrapper instances are fixed once a constructor finishes. IdClip and IdNextClip
 * are the only members whose copy also calls LogicFactoryInternal; the factory gets the source
 * value, and its result is passed to CopyFrom alongside the source wrapper.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Declared with no access modifier, so the class is internal to its assembly. A new field
	/// needs three edits: declare the property, create its wrapper in the parameterless
	/// constructor, and copy it in the IDAInfoPlayer constructor. If the creation step is left out,
	/// the property stays null and its CopyFrom line throws a NullReferenceException. If the copy
	/// step is left out, the property keeps the wrapper the parameterless constructor made.
	/// </summary>
	class InfoPlayer : ILogicInfoPlayer
	{
        #region Public properties

        /// <summary>
        /// Like every property in this class, the setter is private and is assigned only in the
        /// parameterless constructor. The getter therefore returns the same wrapper object for the
        /// whole life of the instance, and state changes go through that wrapper rather than by
        /// assigning a new one.
        /// </summary>
        public DataPrimitif<bool> AuxTrackSyncro
        {
            get;
            private set;
        }

        /// <summary>
        /// BlackScreen and BlackScreenPrv open a series of name pairs ending in Prv; Field, idElem,
        /// PosElem, Slsm, Tc, TcClip, VideoFormatTc and VideoFormatTcClip follow the same pattern.
        /// Both halves of each pair use the same wrapper type, so they hold the same value range.
        /// </summary>
        public DataPrimitif<bool> BlackScreen
        {
            get;
            private set;
        }

        public DataPrimitif<bool> BlackScreenPrv
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored as a byte, so only codes 0 to 255 fit. Nothing in this class assigns meanings to
        /// the codes or checks them.
        /// </summary>
        public DataPrimitif<byte> ClipLoopType
        {
            get;
            private set;
        }

        /// <summary>
        /// The field counters in this class are uint, with a range of 0 to 4,294,967,295. A counter
        /// at 4,294,967,295 that is incremented by 1 in unchecked code wraps to 0 instead of
        /// turning negative.
        /// </summary>
        public DataPrimitif<uint> CurFieldInProtectOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<uint> CurFieldOutProtectOnAir
        {
            get;
            private set;
        }

        /// <summary>
        /// The EndCue group mixes widths. EndCueDuration is an unsigned 16-bit value that cannot be
        /// negative, while EndCuePlsPreRoll below is a signed short that can go down to -32768.
        /// </summary>
        public DataPrimitif<ushort> EndCueDuration
        {
            get;
            private set;
        }

        public DataPrimitif<byte> EndCueNum
        {
            get;
            private set;
        }

        public DataPrimitif<byte> EndCuePls
        {
            get;
            private set;
        }

        public DataPrimitif<short> EndCuePlsPreRoll
        {
            get;
            private set;
        }

        public DataPrimitif<byte> EndCueType
        {
            get;
            private set;
        }

        /// <summary>
        /// Field, FieldAudio and FieldPrv share the uint wrapper type, so one value can be compared
        /// against another without a sign or width change.
        /// </summary>
        public DataPrimitif<uint> Field
        {
            get;
            private set;
        }

        public DataPrimitif<uint> FieldAudio
        {
            get;
            private set;
        }

        public DataPrimitif<uint> FieldPrv
        {
            get;
            private set;
        }

        public DataPrimitif<byte> ForceMode
        {
            get;
            private set;
        }

        public DataPrimitif<bool> ForceStartMode
        {
            get;
            private set;
        }

        /// <summary>
        /// Unlike the DataPrimitif members, IdClip wraps an ILogicIDLSMEx object in a DataObject.
        /// It and IdNextClip are the only properties whose copy calls the logic factory in the
        /// IDAInfoPlayer constructor.
        /// </summary>
        public DataObject<ILogicIDLSMEx> IdClip
        {
            get;
            private set;
        }

        public DataPrimitif<uint> idElem
        {
            get;
            private set;
        }

        public DataPrimitif<uint> idElemAudio
        {
            get;
            private set;
        }

        public DataPrimitif<uint> idElemPrv
        {
            get;
            private set;
        }

        public DataObject<ILogicIDLSMEx> IdNextClip
        {
            get;
            private set;
        }

        public DataPrimitif<byte> ImgMode
        {
            get;
            private set;
        }

        /// <summary>
        /// The In values come as three TimeCode wrappers (plain, TOD and USR) plus a uint field
        /// count. The Out values below have the same four-member shape, so the two sides line up
        /// member for member.
        /// </summary>
        public DataObject<TimeCode> InSetByUser
        {
            get;
            private set;
        }

        public DataPrimitif<uint> InSetByUserField
        {
            get;
            private set;
        }

        public DataObject<TimeCode> InSetByUserTOD
        {
            get;
            private set;
        }

        public DataObject<TimeCode> InSetByUserUSR
        {
            get;
            private set;
        }

        public DataPrimitif<uint> InternalLoopidOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<ushort> InternalLoopNbRunOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<uint> Irq
        {
            get;
            private set;
        }

        /// <summary>
        /// IsAsRunLogOn, IsPostRoll, isPostRollPlsEnableOnlyForNextBreak and IsTimeLine are bytes,
        /// not bools. Tests against them compare numbers, and nothing in this class limits them to
        /// 0 and 1.
        /// </summary>
        public DataPrimitif<byte> IsAsRunLogOn
        {
            get;
            private set;
        }

        public DataPrimitif<byte> IsPostRoll
        {
            get;
            private set;
        }

        public DataPrimitif<byte> isPostRollPlsEnableOnlyForNextBreak
        {
            get;
            private set;
        }

        public DataPrimitif<byte> IsTimeLine
        {
            get;
            private set;
        }

        public DataPrimitif<uint> LastPlayListCommandIdElem
        {
            get;
            private set;
        }

        public DataPrimitif<uint> LastPlayListCommandOnAirField
        {
            get;
            private set;
        }

        public DataObject<TimeCode> LastPlayListCommandOnAirTime
        {
            get;
            private set;
        }

        public DataPrimitif<byte> LastPlayListCommandType
        {
            get;
            private set;
        }

        /// <summary>
        /// LastPlayListcurSpeedD is a ushort, while SpeedD further down is a short. Moving a value
        /// between them needs a cast: a SpeedD of -1 becomes 65535 under an unchecked cast to
        /// ushort, and 40000 in this member does not fit in SpeedD.
        /// </summary>
        public DataPrimitif<ushort> LastPlayListcurSpeedD
        {
            get;
            private set;
        }

        public DataPrimitif<short> LastPlayListcurSpeedN
        {
            get;
            private set;
        }

        /// <summary>
        /// The limit values are uint, like the field counters, so each limit holds the same range
        /// as Field.
        /// </summary>
        public DataPrimitif<uint> LimitIn
        {
            get;
            private set;
        }

        public DataPrimitif<uint> LimitInOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<uint> LimitOut
        {
            get;
            private set;
        }

        public DataPrimitif<uint> LimitOutOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<bool> LoopHardware
        {
            get;
            private set;
        }

        public DataPrimitif<bool> LoopPlaylist
        {
            get;
            private set;
        }

        public DataPrimitif<byte> LsmChannelMode
        {
            get;
            private set;
        }

        public DataPrimitif<byte> Mute
        {
            get;
            private set;
        }

        public DataPrimitif<byte> NextElemStatus
        {
            get;
            private set;
        }

        public DataPrimitif<byte> NumPLst
        {
            get;
            private set;
        }

        public DataPrimitif<uint> OnAirTimeRef
        {
            get;
            private set;
        }

        public DataObject<TimeCode> OutSetByUser
        {
            get;
            private set;
        }

        public DataPrimitif<uint> OutSetByUserField
        {
            get;
            private set;
        }

        public DataObject<TimeCode> OutSetByUserTOD
        {
            get;
            private set;
        }

        public DataObject<TimeCode> OutSetByUserUSR
        {
            get;
            private set;
        }

        /// <summary>
        /// These two counts are uint, so they cannot go below zero. A decrement from 0 in unchecked
        /// code yields 4,294,967,295.
        /// </summary>
        public DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableFxOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<uint> PLstRemainingIrqUntilNextUnavailableOnAir
        {
            get;
            private set;
        }

        /// <summary>
        /// PosElem and PosElemPrv are signed shorts, so they can hold negative positions. They
        /// range from -32768 to 32767.
        /// </summary>
        public DataPrimitif<short> PosElem
        {
            get;
            private set;
        }

        public DataPrimitif<short> PosElemPrv
        {
            get;
            private set;
        }

        public DataPrimitif<byte> PostRollPls
        {
            get;
            private set;
        }

        public DataPrimitif<ushort> PostRollPlsDuration
        {
            get;
            private set;
        }

        public DataPrimitif<uint> RegenTC
        {
            get;
            private set;
        }

        public DataPrimitif<short> RemainAudioFxDuration
        {
            get;
            private set;
        }

        /// <summary>
        /// RemainingTime wraps a TimeCode, while the Tc group further down wraps
        /// TimeCodeGlobalInfo. These are different wrapper types, so values do not move between the
        /// two groups without conversion.
        /// </summary>
        public DataObject<TimeCode> RemainingTime
        {
            get;
            private set;
        }

        public DataPrimitif<byte> RemainingTimeType
        {
            get;
            private set;
        }

        public DataPrimitif<short> RemainVideoFxDuration
        {
            get;
            private set;
        }

        /// <summary>
        /// The Roll numbers mix widths. The element and playlist numbers are int, while
        /// RollPlayerNum and RollGroup are bytes capped at 255.
        /// </summary>
        public DataPrimitif<int> RollElemPlNum
        {
            get;
            private set;
        }

        public DataPrimitif<byte> RollGroup
        {
            get;
            private set;
        }

        public DataPrimitif<int> RollIrqDelay
        {
            get;
            private set;
        }

        public DataPrimitif<byte> RollModeIsPlaying
        {
            get;
            private set;
        }

        public DataPrimitif<int> RollNextElemPlNum
        {
            get;
            private set;
        }

        public DataPrimitif<int> RollPaylistNum
        {
            get;
            private set;
        }

        public DataPrimitif<byte> RollPlayerNum
        {
            get;
            private set;
        }

        /// <summary>
        /// ShortInOnAir and ShortOutOnAir use the same TimeCodeGlobalInfo wrapper as Tc, TcInOnAir
        /// and TcOutOnAir.
        /// </summary>
        public DataObject<TimeCodeGlobalInfo> ShortInOnAir
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> ShortOutOnAir
        {
            get;
            private set;
        }

        public DataPrimitif<bool> Slsm
        {
            get;
            private set;
        }

        public DataPrimitif<bool> SlsmPrv
        {
            get;
            private set;
        }

        /// <summary>
        /// SpeedD and SpeedN are both signed shorts, unlike the unsigned LastPlayListcurSpeedD
        /// above.
        /// </summary>
        public DataPrimitif<short> SpeedD
        {
            get;
            private set;
        }

        public DataPrimitif<short> SpeedN
        {
            get;
            private set;
        }

        public DataPrimitif<byte> Status
        {
            get;
            private set;
        }

        public DataPrimitif<byte> StatusRec
        {
            get;
            private set;
        }

        /// <summary>
        /// Tc, TcClip and their Prv counterparts share one wrapper type. Their matching VideoFormat
        /// bytes are declared separately near the end of the class.
        /// </summary>
        public DataObject<TimeCodeGlobalInfo> Tc
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> TcClip
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> TcClipPrv
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> TcInOnAir
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> TcOutOnAir
        {
            get;
            private set;
        }

        public DataObject<TimeCodeGlobalInfo> TcPrv
        {
            get;
            private set;
        }

        public DataPrimitif<uint> TimeNextBreak
        {
            get;
            private set;
        }

        public DataPrimitif<uint> TimeNextTransition
        {
            get;
            private set;
        }

        /// <summary>
        /// Signed int, unlike the uint TimeNextBreak and TimeNextTransition above, so this value
        /// can hold negatives.
        /// </summary>
        public DataPrimitif<int> TransitionTimerValue
        {
            get;
            private set;
        }

        public DataPrimitif<bool> ValidAutoSearch
        {
            get;
            private set;
        }

        public DataPrimitif<byte> VideoFormatTc
        {
            get;
            private set;
        }

        public DataPrimitif<byte> VideoFormatTcClip
        {
            get;
            private set;
        }

        public DataPrimitif<byte> VideoFormatTcClipPrv
        {
            get;
            private set;
        }

        public DataPrimitif<byte> VideoFormatTcPrv
        {
            get;
            private set;
        }

        public DataPrimitif<bool> WaitingOnStartMode
        {
            get;
            private set;
        }

        public DataPrimitif<bool> WithinAudioFx
        {
            get;
            private set;
        }

        public DataPrimitif<bool> WithinVideoFx
        {
            get;
            private set;
        }

        #endregion Public properties

		#region constructors

		/// <summary>
		/// Creates one wrapper for each property, in the same alphabetical order as the
		/// declarations. Every getter returns a non-null object once this constructor returns. The
		/// IDAInfoPlayer constructor depends on this, because it runs this body first and then
		/// writes into these wrappers.
		/// </summary>
		public InfoPlayer()
		{
            AuxTrackSyncro = new DataPrimitif<bool>();
            BlackScreen = new DataPrimitif<bool>();
            BlackScreenPrv = new DataPrimitif<bool>();
            ClipLoopType = new DataPrimitif<byte>();
            CurFieldInProtectOnAir = new DataPrimitif<uint>();
            CurFieldOutProtectOnAir = new DataPrimitif<uint>();
            EndCueDuration = new DataPrimitif<ushort>();
            EndCueNum = new DataPrimitif<byte>();
            EndCuePls = new DataPrimitif<byte>();
            EndCuePlsPreRoll = new DataPrimitif<short>();
            EndCueType = new DataPrimitif<byte>();
            Field = new DataPrimitif<uint>();
            FieldAudio = new DataPrimitif<uint>();
            FieldPrv = new DataPrimitif<uint>();
            ForceMode = new DataPrimitif<byte>();
            ForceStartMode = new DataPrimitif<bool>();
            // The two clip-id DataObject wrappers are created with no argument here. The
            // ILogicIDLSMEx they hold is supplied only through CopyFrom in the other constructor.
            IdClip = new DataObject<ILogicIDLSMEx>();
            idElem = new DataPrimitif<uint>();
            idElemAudio = new DataPrimitif<uint>();
            idElemPrv = new DataPrimitif<uint>();
            IdNextClip = new DataObject<ILogicIDLSMEx>();
            ImgMode = new DataPrimitif<byte>();
            // The TimeCode and TimeCodeGlobalInfo wrappers are created here the same way as the
            // primitive ones, so each property starts from its wrapper's own default state.
            InSetByUser = new DataObject<TimeCode>();
            InSetByUserField = new DataPrimitif<uint>();
            InSetByUserTOD = new DataObject<TimeCode>();
            InSetByUserUSR = new DataObject<TimeCode>();
            InternalLoopidOnAir = new DataPrimitif<uint>();
            InternalLoopNbRunOnAir = new DataPrimitif<ushort>();
            Irq = new DataPrimitif<uint>();
            IsAsRunLogOn = new DataPrimitif<byte>();
            IsPostRoll = new DataPrimitif<byte>();
            isPostRollPlsEnableOnlyForNextBreak = new DataPrimitif<byte>();
            IsTimeLine = new DataPrimitif<byte>();
            LastPlayListCommandIdElem = new DataPrimitif<uint>();
            LastPlayListCommandOnAirField = new DataPrimitif<uint>();
            LastPlayListCommandOnAirTime = new DataObject<TimeCode>();
            LastPlayListCommandType = new DataPrimitif<byte>();
            LastPlayListcurSpeedD = new DataPrimitif<ushort>();
            LastPlayListcurSpeedN = new DataPrimitif<short>();
            LimitIn = new DataPrimitif<uint>();
            LimitInOnAir = new DataPrimitif<uint>();
            LimitOut = new DataPrimitif<uint>();
            LimitOutOnAir = new DataPrimitif<uint>();
            LoopHardware = new DataPrimitif<bool>();
            LoopPlaylist = new DataPrimitif<bool>();
            LsmChannelMode = new DataPrimitif<byte>();
            Mute = new DataPrimitif<byte>();
            NextElemStatus = new DataPrimitif<byte>();
            NumPLst = new DataPrimitif<byte>();
            OnAirTimeRef = new DataPrimitif<uint>();
            OutSetByUser = new DataObject<TimeCode>();
            OutSetByUserField = new DataPrimitif<uint>();
            OutSetByUserTOD = new DataObject<TimeCode>();
            OutSetByUserUSR = new DataObject<TimeCode>();
            PLstRemainingIrqUntilNextUnavailableFxOnAir = new DataPrimitif<uint>();
            PLstRemainingIrqUntilNextUnavailableOnAir = new DataPrimitif<uint>();
            PosElem = new DataPrimitif<short>();
            PosElemPrv = new DataPrimitif<short>();
            PostRollPls = new DataPrimitif<byte>();
            PostRollPlsDuration = new DataPrimitif<ushort>();
            RegenTC = new DataPrimitif<uint>();
            RemainAudioFxDuration = new DataPrimitif<short>();
            RemainingTime = new DataObject<TimeCode>();
            RemainingTimeType = new DataPrimitif<byte>();
            RemainVideoFxDuration = new DataPrimitif<short>();
            RollElemPlNum = new DataPrimitif<int>();
            RollGroup = new DataPrimitif<byte>();
            RollIrqDelay = new DataPrimitif<int>();
            RollModeIsPlaying = new DataPrimitif<byte>();
            RollNextElemPlNum = new DataPrimitif<int>();
            RollPaylistNum = new DataPrimitif<int>();
            RollPlayerNum = new DataPrimitif<byte>();
            ShortInOnAir = new DataObject<TimeCodeGlobalInfo>();
            ShortOutOnAir = new DataObject<TimeCodeGlobalInfo>();
            Slsm = new DataPrimitif<bool>();
            SlsmPrv = new DataPrimitif<bool>();
            SpeedD = new DataPrimitif<short>();
            SpeedN = new DataPrimitif<short>();
            Status = new DataPrimitif<byte>();
            StatusRec = new DataPrimitif<byte>();
            Tc = new DataObject<TimeCodeGlobalInfo>();
            TcClip = new DataObject<TimeCodeGlobalInfo>();
            TcClipPrv = new DataObject<TimeCodeGlobalInfo>();
            TcInOnAir = new DataObject<TimeCodeGlobalInfo>();
            TcOutOnAir = new DataObject<TimeCodeGlobalInfo>();
            TcPrv = new DataObject<TimeCodeGlobalInfo>();
            TimeNextBreak = new DataPrimitif<uint>();
            TimeNextTransition = new DataPrimitif<uint>();
            TransitionTimerValue = new DataPrimitif<int>();
            ValidAutoSearch = new DataPrimitif<bool>();
            VideoFormatTc = new DataPrimitif<byte>();
            VideoFormatTcClip = new DataPrimitif<byte>();
            VideoFormatTcClipPrv = new DataPrimitif<byte>();
            VideoFormatTcPrv = new DataPrimitif<byte>();
            WaitingOnStartMode = new DataPrimitif<bool>();
            WithinAudioFx = new DataPrimitif<bool>();
            WithinVideoFx = new DataPrimitif<bool>();
		}

        /// <summary>
        /// The : this() call runs the parameterless constructor first, so every wrapper exists
        /// before CopyFrom is called on it. Without the chain, each this.X.CopyFrom line would
        /// dereference a null property.
        /// </summary>
        public InfoPlayer(IDAInfoPlayer _source) : this()
        {
            // A null source is accepted. The copy block is skipped and the instance keeps the
            // wrappers just created by this(), so new InfoPlayer(null) ends in the same state as
            // new InfoPlayer().
            if (_source != null)
            {
                // Each line calls CopyFrom on this object's wrapper and passes the source member
                // of the same name, one line per property in declaration order. The property
                // references themselves are never reassigned, so they stay the wrappers created by
                // this().
                this.AuxTrackSyncro.CopyFrom(_source.AuxTrackSyncro);
                this.BlackScreen.CopyFrom(_source.BlackScreen);
                this.BlackScreenPrv.CopyFrom(_source.BlackScreenPrv);
                this.ClipLoopType.CopyFrom(_source.ClipLoopType);
                this.CurFieldInProtectOnAir.CopyFrom(_source.CurFieldInProtectOnAir);
                this.CurFieldOutProtectOnAir.CopyFrom(_source.CurFieldOutProtectOnAir);
                this.EndCueDuration.CopyFrom(_source.EndCueDuration);
                this.EndCueNum.CopyFrom(_source.EndCueNum);
                this.EndCuePls.CopyFrom(_source.EndCuePls);
                this.EndCuePlsPreRoll.CopyFrom(_source.EndCuePlsPreRoll);
                this.EndCueType.CopyFrom(_source.EndCueType);
                this.Field.CopyFrom(_source.Field);
                this.FieldAudio.CopyFrom(_source.FieldAudio);
                this.FieldPrv.CopyFrom(_source.FieldPrv);
                this.ForceMode.CopyFrom(_source.ForceMode);
                this.ForceStartMode.CopyFrom(_source.ForceStartMode);
                // C# evaluates both arguments before CopyFrom is entered. CreateILogicIDLSMEx
                // therefore runs on every non-null copy, and it receives the name string and
                // _source.IdClip.Value read here. The factory result goes to CopyFrom as a second
                // argument.
                this.IdClip.CopyFrom(_source.IdClip, LogicFactoryInternal.Instance.CreateILogicIDLSMEx("InfoPlayer", _source.IdClip.Value));
                this.idElem.CopyFrom(_source.idElem);
                this.idElemAudio.CopyFrom(_source.idElemAudio);
                this.idElemPrv.CopyFrom(_source.idElemPrv);
                // Follows the same pattern as IdClip, with its own factory call on
                // _source.IdNextClip.Value. One copy therefore makes two factory calls, and both
                // pass the same name string.
                this.IdNextClip.CopyFrom(_source.IdNextClip, LogicFactoryInternal.Instance.CreateILogicIDLSMEx("InfoPlayer", _source.IdNextClip.Value));
                this.ImgMode.CopyFrom(_source.ImgMode);
                // The four In members are copied one by one, so each source wrapper goes to the
                // target with the same name and wrapper type.
                this.InSetByUser.CopyFrom(_source.InSetByUser);
                this.InSetByUserField.CopyFrom(_source.InSetByUserField);
                this.InSetByUserTOD.CopyFrom(_source.InSetByUserTOD);
                this.InSetByUserUSR.CopyFrom(_source.InSetByUserUSR);
                this.InternalLoopidOnAir.CopyFrom(_source.InternalLoopidOnAir);
                this.InternalLoopNbRunOnAir.CopyFrom(_source.InternalLoopNbRunOnAir);
                this.Irq.CopyFrom(_source.Irq);
                this.IsAsRunLogOn.CopyFrom(_source.IsAsRunLogOn);
                this.IsPostRoll.CopyFrom(_source.IsPostRoll);
                this.isPostRollPlsEnableOnlyForNextBreak.CopyFrom(_source.isPostRollPlsEnableOnlyForNextBreak);
                this.IsTimeLine.CopyFrom(_source.IsTimeLine);
                this.LastPlayListCommandIdElem.CopyFrom(_source.LastPlayListCommandIdElem);
                this.LastPlayListCommandOnAirField.CopyFrom(_source.LastPlayListCommandOnAirField);
                // This TimeCode member, and the TimeCodeGlobalInfo members below, use the
                // one-argument CopyFrom with no factory step. Only the two clip ids take the
                // factory route.
                this.LastPlayListCommandOnAirTime.CopyFrom(_source.LastPlayListCommandOnAirTime);
                this.LastPlayListCommandType.CopyFrom(_source.LastPlayListCommandType);
                // The source and target have the same wrapper type on each line, so the ushort and
                // short speed members are copied without any cast.
                this.LastPlayListcurSpeedD.CopyFrom(_source.LastPlayListcurSpeedD);
                this.LastPlayListcurSpeedN.CopyFrom(_source.LastPlayListcurSpeedN);
                this.LimitIn.CopyFrom(_source.LimitIn);
                this.LimitInOnAir.CopyFrom(_source.LimitInOnAir);
                this.LimitOut.CopyFrom(_source.LimitOut);
                this.LimitOutOnAir.CopyFrom(_source.LimitOutOnAir);
                this.LoopHardware.CopyFrom(_source.LoopHardware);
                this.LoopPlaylist.CopyFrom(_source.LoopPlaylist);
                this.LsmChannelMode.CopyFrom(_source.LsmChannelMode);
                this.Mute.CopyFrom(_source.Mute);
                this.NextElemStatus.CopyFrom(_source.NextElemStatus);
                this.NumPLst.CopyFrom(_source.NumPLst);
                this.OnAirTimeRef.CopyFrom(_source.OnAirTimeRef);
                this.OutSetByUser.CopyFrom(_source.OutSetByUser);
                this.OutSetByUserField.CopyFrom(_source.OutSetByUserField);
                this.OutSetByUserTOD.CopyFrom(_source.OutSetByUserTOD);
                this.OutSetByUserUSR.CopyFrom(_source.OutSetByUserUSR);
                this.PLstRemainingIrqUntilNextUnavailableFxOnAir.CopyFrom(_source.PLstRemainingIrqUntilNextUnavailableFxOnAir);
                this.PLstRemainingIrqUntilNextUnavailableOnAir.CopyFrom(_source.PLstRemainingIrqUntilNextUnavailableOnAir);
                this.PosElem.CopyFrom(_source.PosElem);
                this.PosElemPrv.CopyFrom(_source.PosElemPrv);
                this.PostRollPls.CopyFrom(_source.PostRollPls);
                this.PostRollPlsDuration.CopyFrom(_source.PostRollPlsDuration);
                this.RegenTC.CopyFrom(_source.RegenTC);
                this.RemainAudioFxDuration.CopyFrom(_source.RemainAudioFxDuration);
                this.RemainingTime.CopyFrom(_source.RemainingTime);
                this.RemainingTimeType.CopyFrom(_source.RemainingTimeType);
                this.RemainVideoFxDuration.CopyFrom(_source.RemainVideoFxDuration);
                this.RollElemPlNum.CopyFrom(_source.RollElemPlNum);
                this.RollGroup.CopyFrom(_source.RollGroup);
                this.RollIrqDelay.CopyFrom(_source.RollIrqDelay);
                this.RollModeIsPlaying.CopyFrom(_source.RollModeIsPlaying);
                this.RollNextElemPlNum.CopyFrom(_source.RollNextElemPlNum);
                this.RollPaylistNum.CopyFrom(_source.RollPaylistNum);
                this.RollPlayerNum.CopyFrom(_source.RollPlayerNum);
                // The Short values are copied with the same one-argument CopyFrom as the other
                // TimeCodeGlobalInfo members.
                this.ShortInOnAir.CopyFrom(_source.ShortInOnAir);
                this.ShortOutOnAir.CopyFrom(_source.ShortOutOnAir);
                this.Slsm.CopyFrom(_source.Slsm);
                this.SlsmPrv.CopyFrom(_source.SlsmPrv);
                this.SpeedD.CopyFrom(_source.SpeedD);
                this.SpeedN.CopyFrom(_source.SpeedN);
                this.Status.CopyFrom(_source.Status);
                this.StatusRec.CopyFrom(_source.StatusRec);
                // The Tc group is copied in declaration order. Each Prv member gets its own source
                // member, not the value of its unsuffixed partner.
                this.Tc.CopyFrom(_source.Tc);
                this.TcClip.CopyFrom(_source.TcClip);
                this.TcClipPrv.CopyFrom(_source.TcClipPrv);
                this.TcInOnAir.CopyFrom(_source.TcInOnAir);
                this.TcOutOnAir.CopyFrom(_source.TcOutOnAir);
                this.TcPrv.CopyFrom(_source.TcPrv);
                this.TimeNextBreak.CopyFrom(_source.TimeNextBreak);
                this.TimeNextTransition.CopyFrom(_source.TimeNextTransition);
                this.TransitionTimerValue.CopyFrom(_source.TransitionTimerValue);
                this.ValidAutoSearch.CopyFrom(_source.ValidAutoSearch);
                this.VideoFormatTc.CopyFrom(_source.VideoFormatTc);
                this.VideoFormatTcClip.CopyFrom(_source.VideoFormatTcClip);
                this.VideoFormatTcClipPrv.CopyFrom(_source.VideoFormatTcClipPrv);
                this.VideoFormatTcPrv.CopyFrom(_source.VideoFormatTcPrv);
                this.WaitingOnStartMode.CopyFrom(_source.WaitingOnStartMode);
                this.WithinAudioFx.CopyFrom(_source.WithinAudioFx);
                // WithinVideoFx is the last copy. A property declared after it needs its own
                // CopyFrom line here, or it keeps the state this() gave it.
                this.WithinVideoFx.CopyFrom(_source.WithinVideoFx);
            }
        }

        #endregion constructors
    }
}
