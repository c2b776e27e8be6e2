using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicTimeline;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// LSM Command Class
    /// use to add a tag in LSM Timeline
    /// </summary>
    internal class InsertTagCommand : TimelineCommand, ILogicInsertTagCommand
    {
        #region ILogicInsertTagCommand Members
        private ILogicDataTimelineTag m_tag;
        public ILogicDataTimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region method
        public InsertTagCommand(ILogicDataTimelineElem _elem, ILogicDataTimelineTag _tag)
        {
            m_tag = _tag;
            TimeLineElement = _elem;
            Type = (int)LogicCommandType.TLInsertTag;
        }

        /// <summary>
        /// Undo and Redo hand back this same command and change nothing.
        /// </summary>
        public override ILogicCommand Undo()
        {
            return this;
        }

        public override ILogicCommand Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Insert Tag " + "Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:" + m_tag.Offset.Value;
        }

        /// <summary>
        /// Send XTRetour Command to LSM
        /// \n notify to LSM an elem in selected
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineTagArg taglsm = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");
                taglsm.TLVersion.Value = (byte)1;
                // Convert.ToByte throws OverflowException for a timeline number outside 0 to 255;
                // the catch below logs it and nothing is sent.
                taglsm.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
                taglsm.TimelineTracks.Value = m_tag.TrackNum.Value;
                // The player track mask is fixed at 0x7 here and does not use the PlayerTracks
                // property.
                taglsm.PlayerTracks.Value = 0x7;

                taglsm.IRQIn.Value = m_tag.IRQIn.Value;
                // The tag offset is cast to uint, so a negative offset would arrive as a large
                // unsigned value.
                taglsm.Offset.Value = (uint)m_tag.Offset.Value;
                taglsm.Type.Value = m_tag.Type.Value;
                // The parameter buffer always has the full tag size. The copy writes the tag's own
                // bytes from the start, and any remaining bytes stay zero, so m_tag.Param must not
                // be longer than TAG_MAX_PARAM_SIZE.
                taglsm.Param = new byte[LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
                for (int i = 0; i < m_tag.Param.Length; i++)
                    taglsm.Param[i] = m_tag.Param[i];

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Every send here passes the XT client type and true. A failure is only logged, so
                // Ticket keeps its earlier value when the call throws.
                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.AddTag(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, taglsm, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// LSM Command Class 
    /// use to cut a LSM Timeline
    /// </summary>
    internal class CutElemCommand : TimelineCommand, ILogicCutElemCommand
    {

        private int m_IRQ;
        public int IRQ
        {
            set { m_IRQ = value; }
            get { return m_IRQ; }
        }

        public IDATimelineCutArg DaFactory { get; set; }



        public CutElemCommand(ILogicDataTimelineElem _elt, int _IRQ, LogicTimeline.LogicModes _mode, ushort _tracks)
        {
            TimeLineElement = _elt;
            m_IRQ = _IRQ;
            Mode = _mode;
            Type = (int)LogicCommandType.TLCutElem;
            TimelineTracks = _tracks;
        }

        public override ILogicCommand Undo() { return this; }

        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "Cut element " + TimeLineElement.ID;
        }

        /// <summary>
        /// use LogicStaticIpdp Class to send XTRetour Command about CutElem 
        /// \n notify LSM of cutting an element.
        /// </summary>
        /// <param name="_userID"> user ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineCutArg CutArgument = DAFactory.Instance.CreateIDATimelineCutArg("XTCommand");
                CutArgument.TLVersion.Value = (byte)1;
                // An odd IRQ is lowered to the even one below it before sending, so the cut point
                // is always even; for example 101 becomes 100 and 100 stays 100. m_IRQ itself is
                // changed, so a later read of IRQ returns the even value.
                if (m_IRQ % 2 != 0)
                    m_IRQ--;
                CutArgument.PointIRQIn.Value = (uint)m_IRQ;
                CutArgument.NumTimeline.Value = (Byte)CurrentTimeline.LsmTimeLineNum;
                CutArgument.PlayerTracks.Value = PlayerTracks;
                CutArgument.TimelineTracks.Value = TimelineTracks;
                CutArgument.CmdPlayer.Value = Player;

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;
                // Air-edit cuts use a separate call with the same argument.
                if (!IsAirEdit)
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.
                        CutElem(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, CutArgument, _userID, out ticket);
                else
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.
                    CutElemAirEdit(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, CutArgument, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// LSM Command Class
    /// use to insert an element in LSM Timeline
    /// </summary>
    internal class InsertElemCommand : TimelineCommand, ILogicInsertElemCommand
    {
        #region Properties
        private int m_IRQIn;
        private int m_IRQOut;
        /// <summary> IRQIn (-1 for Replay) </summary> 
        public int IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        /// <summary> IRQOut (-1 for Replay) </summary> 
        public int IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        private bool m_FromChangeCamera;
        /// <summary> FromChangeCamera </summary> 
        public bool FromChangeCamera
        {
            get { return m_FromChangeCamera; }
            set { m_FromChangeCamera = value; }
        }

        private bool m_FromReplace;
        /// <summary> FromReplace </summary> 
        public bool FromReplace
        {
            get { return m_FromReplace; }
            set { m_FromReplace = value; }
        }

        private bool m_FromDragDrop;
        /// <summary> FromDragDrop </summary> 
        public bool FromDragDrop
        {
            get { return m_FromDragDrop; }
            set { m_FromDragDrop = value; }
        }

        private ILogicUpdateTransitionCommand m_videoTransition;
        /// <summary> VideoTransition </summary> 
        public ILogicUpdateTransitionCommand VideoTransition
        {
            get { return m_videoTransition; }
            set { m_videoTransition = value; }
        }

        private ILogicUpdateTransitionCommand m_audioTransition;
        /// <summary> AudioTransition </summary> 
        public ILogicUpdateTransitionCommand AudioTransition
        {
            get { return m_audioTransition; }
            set { m_audioTransition = value; }
        }

        private List<ILogicInsertTagCommand> m_SwapCommands;
        /// <summary> SwapCommands </summary> 
        public List<ILogicInsertTagCommand> SwapCommands
        {
            get { return m_SwapCommands; }
            set { m_SwapCommands = value; }
        }
        #endregion ILogicInsertElemCommand Members

        #region methods
        /// <summary>
        /// create insert command 
        /// \n infos track timeline,playertrack and rdp
        /// </summary>
        /// <param name="_elt"> ITimelineElement * </param> 
        /// <param name="_mode"> Inser Mode Insert/Overwrite </param> 
        /// <param name="_IRQIn"> IRQIn (-1 for replay start) </param> 
        /// <param name="_IRQOut"> IRQOut (-1 for replay end) </param> 
        /// <param name="_Playertracks"> </param> 
        /// <param name="_TLtracks"> </param> 
        /// <param name="_fromDragDrop"> </param> 
        public InsertElemCommand(ILogicDataTimelineElem _elt, LogicTimeline.LogicModes _mode, int _IRQIn, int _IRQOut, ushort _Playertracks, ushort _TLtracks, bool _fromDragDrop)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            Type = (int)LogicCommandType.TLInsertClip;

            m_IRQIn = _IRQIn;
            // As in CutElemCommand, an odd IRQIn is rounded down to even here, at construction, so
            // the IRQIn property never returns an odd value set through this constructor; for
            // example 37 is stored as 36. A negative odd value also moves down, except the replay
            // marker -1, which is kept as it is.
            if (m_IRQIn % 2 != 0 && m_IRQIn != -1)
                m_IRQIn--;
            m_IRQOut = _IRQOut;

            PlayerTracks = _Playertracks;
            TimelineTracks = _TLtracks;

            m_FromDragDrop = _fromDragDrop;

            m_FromReplace = false;
            m_FromChangeCamera = false;
            m_videoTransition = null;
            m_audioTransition = null;
        }

        public override ILogicCommand Undo()
        {
            try
            {
                return this;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "Insert element at " + TimeLineElement.IRQIn.Value;
        }

        /// <summary>
        /// use LogicStaticIpdp Class to send XTRetour Command about InsertElem 
        /// \n notify to LSM an new element is inserted
        /// </summary>
        /// <param name="_userID"> USer ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineInsertArg insertlsm = DAFactory.Instance.CreateIDATimelineInsertArg("XTCommand");

                insertlsm.TLVersion.Value = (byte)1;
                // The insert point is taken from the element's IRQIn, not from m_IRQIn, so the
                // value rounded in the constructor is not what is sent here.
                insertlsm.PointIRQIn.Value = TimeLineElement.IRQIn.Value;

                // -1 marks the replay case in IRQOut, and then no PointIRQOut is written, so the
                // argument keeps whatever default its factory gives. Any other value, including
                // other negatives, is cast to UInt32 and sent.
                if (m_IRQOut != -1)//no replay
                    insertlsm.PointIRQOut.Value = (UInt32)m_IRQOut;
                insertlsm.ClipLouthID.Value = TimeLineElement.ClipLouthID.Value;
                // The time codes are cloned so the argument holds its own TimeCode objects, not
                // the same instances the element holds.
                insertlsm.ClipTCIn.Value = (TimeCode)TimeLineElement.TCIn.Value.Clone();
                insertlsm.ClipTCOut.Value = (TimeCode)TimeLineElement.TCOut.Value.Clone();
                insertlsm.TcTypeTransmitted.Value = (byte)TimeLineElement.TcTypeTransmitted;

                insertlsm.NumTimeline.Value = (Byte)CurrentTimeline.LsmTimeLineNum;
                insertlsm.PlayerTracks.Value = PlayerTracks;
                insertlsm.TimelineTracks.Value = TimelineTracks;
                insertlsm.CmdPlayer.Value = Player;

                // Drag and drop sends nowline mode 2 and asks to go to the element's IRQIn; every
                // other insert sends mode 1 and leaves GotoIRQ unset.
                if (m_FromDragDrop)
                {
                    insertlsm.MoveNowlineMode.Value = (byte)2;//Drag and drop
                    insertlsm.GotoIRQ.Value = TimeLineElement.IRQIn.Value;
                }
                else
                    insertlsm.MoveNowlineMode.Value = (byte)1;

                // The clip name is sent only when the element asks for it; otherwise UseClipName
                // and ClipName keep their factory defaults.
                if (TimeLineElement.UseClipName.Value)
                {
                    insertlsm.UseClipName.Value = true;
                    insertlsm.ClipName.Value = TimeLineElement.ClipName.Value;
                }

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Any mode other than LogicModes.INSERT is sent as an overwrite insert.
                if (Mode == LogicModes.INSERT)
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.InsertElemInsert(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, insertlsm, _userID, out ticket);
                else
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.InsertElemOverwrite(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, insertlsm, _userID, out ticket);

                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }

    /// <summary>
    /// LSM Command Class
    /// use to extend element in LSM timeline
    /// </summary>
    internal class ResizeElemCommand : TimelineCommand, ILogicResizeElemCommand
    {
        //debut methode
        /// <summary>
        /// create a ResizeElem Base Command Class for in/out extend
        /// </summary>
        /// <param name="_elt"> </param> 
        /// <param name="_ExtendType"> Timeline+Roll:1 / Timeline 0 </param> 
        /// <param name="_offsetField"> </param> 
        /// <param name="_offsetIRQ"> </param> 
        /// <param name="_mode"> </param> 
        public ResizeElemCommand(ILogicDataTimelineElem _elt, byte _ExtendType, int _offsetField, int _offsetIRQ, LogicTimeline.LogicModes _mode, ushort _track)
        {
            TimeLineElement = _elt;
            m_ExtendType = _ExtendType;
            Mode = _mode;

            m_OffsetField = _offsetField;
            m_OffsetIRQ = _offsetIRQ;
            TimelineTracks = _track;
            Type = (int)LogicCommandType.TLResizeClip;
        }

        #region Properties
        private byte m_ExtendType;
        /// <summary> Timeline+Roll:1 / Timeline 0 </summary> 
        public byte ExtendType
        {
            get { return m_ExtendType; }
            set { m_ExtendType = value; }
        }

        private ILogicDataTimelineElem m_OverwritedElem;
        /// <summary> OverwritedElem </summary> 
        public ILogicDataTimelineElem OverwritedElem
        {
            get { return m_OverwritedElem; }
            set { m_OverwritedElem = value; }
        }

        private int m_OffsetField;
        /// <summary> OffsetField </summary> 
        public int OffsetField
        {
            get { return m_OffsetField; }
            set { m_OffsetField = value; }
        }

        private int m_OffsetIRQ;
        /// <summary> OffsetIRQ </summary> 
        public int OffsetIRQ
        {
            get { return m_OffsetIRQ; }
            set { m_OffsetIRQ = value; }
        }
        private uint m_OldIRQ;
        public uint OldIRQ
        {
            get { return m_OldIRQ; }
            set { m_OldIRQ = value; }
        }
        #endregion

        #region methodes
        /// <summary>
        /// undo Command
        /// </summary>
        /// <returns> ILogicCommand* </returns> 
        public override ILogicCommand Undo()
        {
            return this;
        }

        /// <summary> ResizeElemCommand</summary>
        /// <returns> ILogicCommand* </returns> 
        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "Resize element " + "irq :" + TimeLineElement.IRQIn.Value;

        }

        /// <summary>
        /// manage In and Out extend 
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineExtendArg extendArg = DAFactory.Instance.CreateIDATimelineExtendArg("XTCommand");
                // Unlike the other commands here, which send version 1, this one sends the shared
                // timeline version constant.
                extendArg.TLVersion.Value = (byte)LogicTimelineConstants.XT_COMMAND_TIMELINE_VERSION;
                extendArg.SelectedEditPointIrq.Value = TimeLineElement.IRQIn.Value;
                extendArg.NumTimeline.Value = (Byte)CurrentTimeline.LsmTimeLineNum;
                // The command mode is cast straight to a byte and sent as the extend mode, so the
                // numeric values of LogicModes must match what the server expects.
                extendArg.ExtendMode.Value = (byte)Mode;
                extendArg.PlayerTracks.Value = PlayerTracks;
                extendArg.TimelineTracks.Value = TimelineTracks;
                extendArg.CmdPlayer.Value = Player;

                extendArg.MoveNowlineMode.Value = (byte)LogicModes.DEFAULT_MODE;//no moving
                extendArg.GotoIRQ.Value = 0;
                extendArg.OffsetFld.Value = m_OffsetField;
                extendArg.OffsetIrq.Value = m_OffsetIRQ;

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Only EXTEND_IN selects the in-point calls; any other ExtendType value goes to
                // the out-point calls. The AirEdit flag then picks the air-edit variant of either
                // one.
                if (m_ExtendType == LogicTimelineConstants.EXTEND_IN)
                {
                    if (!IsAirEdit)
                        LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.ExtendElemIn(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, extendArg, _userID, out ticket);
                    else
                        LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.ExtendElemInAirEdit(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, extendArg, _userID, out ticket);
                }
                else
                {
                    if (!IsAirEdit)
                        LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.ExtendElemOut(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, extendArg, _userID, out ticket);
                    else
                        LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.ExtendElemOutAirEdit(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, extendArg, _userID, out ticket);
                }

                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// LSM Command Class
    /// use to roll track in LSM Timeline
    /// </summary>
    internal class RollCommand : TimelineCommand, ILogicRollCommand
    {
        // \param[in] _elt1 : first element
        // \param[in] _elt2 : second element
        // \param[in] _IRQ : IRQ
        // \param[in] _track : track

        public RollCommand(ILogicDataTimelineElem _elt1, ILogicDataTimelineElem _elt2, uint _IRQ, ushort _track)
        {
            TimeLineElement = _elt1;
            m_element2 = _elt2;
            Type = (int)LogicCommandType.TLRoll;
            m_ExtendedIRQ = _IRQ;
            m_Track = _track;
            TimelineTracks = _track;
            // The old IRQ is kept only when the second element and its IRQIn are present;
            // otherwise it stays 0.
            if (_elt2 != null && _elt2.IRQIn != null)
            {
                m_ExtendedIRQOld = _elt2.IRQIn.Value;
            }
        }

        public override ILogicCommand Redo() { return this; }

        public override ILogicCommand Undo() { return this; }

        private ushort m_Track;
        public ushort Track
        {
            get { return m_Track; }
            set { m_Track = value; }
        }

        private uint m_ExtendedIRQ;

        /// <summary> ExtendedIRQ </summary> 
        public uint ExtendedIRQ
        {
            get { return m_ExtendedIRQ; }
            set { m_ExtendedIRQ = value; }
        }

        private uint m_ExtendedIRQOld;

        private ILogicDataTimelineElem m_element2;
        /// <summary> Element2 </summary> 
        public ILogicDataTimelineElem Element2
        {
            get { return m_element2; }
            set { m_element2 = value; }
        }


        public override string ToString()
        {
            return "Roll element " + TimeLineElement.ID;
        }

        /// <summary>
        /// manage roll of track
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineExtendArg extendArg = DAFactory.Instance.CreateIDATimelineExtendArg("XTCommand");
                extendArg.TLVersion.Value = (byte)1;
                // The edit point comes from the second element, so XTCommand needs Element2 and
                // its IRQIn to be set even though the constructor allows null.
                extendArg.SelectedEditPointIrq.Value = m_element2.IRQIn.Value;
                extendArg.ExtendPointIRQ.Value = m_ExtendedIRQ;
                extendArg.NumTimeline.Value = (Byte)CurrentTimeline.LsmTimeLineNum;
                // A roll always sends extend mode 1 and nowline mode 0, whatever Mode is set on
                // the command.
                extendArg.ExtendMode.Value = (byte)1;
                extendArg.PlayerTracks.Value = PlayerTracks;
                extendArg.TimelineTracks.Value = TimelineTracks;
                extendArg.CmdPlayer.Value = Player;
                extendArg.MoveNowlineMode.Value = (byte)0;//no moving

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;
                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.Roll(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, extendArg, _userID, out ticket);

                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// LSM Command Class
    /// use to reset LSM Audio gain range 
    /// </summary>
    internal class AudioLevelResetCommand : TimelineCommand, ILogicAudioLevelResetCommand
    {
        /// <summary> IRQIn </summary> 
        private uint m_IRQIn;
        public uint IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        private uint m_IRQOut;
        /// <summary> IRQOut </summary> 
        public uint IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        private int m_TimeLineNum;
        /// <summary> TimeLineNum </summary> 
        public int TimeLineNum
        {
            get { return m_TimeLineNum; }
            set { m_TimeLineNum = value; }
        }

        private byte m_TagType;
        /// <summary> TagType </summary> 
        public byte TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }

        /// <summary>
        /// create reset audio level range command
        /// </summary>
        /// <param name="_timelineNum"> </param> 
        /// <param name="_IRQIn"> </param> 
        /// <param name="_IRQOut"> </param> 
        /// <param name="_tagType"> </param> 
        public AudioLevelResetCommand(int _timelineNum, uint _IRQIn, uint _IRQOut, byte _tagType, ushort _track)
        {
            m_TimeLineNum = _timelineNum;

            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            m_TagType = _tagType;
            TimelineTracks = _track;

            Type = (int)LogicCommandType.TLAudioLevelResetTag;
        }

        public override ILogicCommand Undo()
        {
            try
            {
                return this;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary> this </summary>
        /// <returns> ILogicCommand* </returns> 
        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "Audio Level Reset";
        }

        /// <summary>
        /// use LogicStaticIpdp Class to send XTRetour Command about AudioLevelReset
        /// \n notify to LSM new gain has been reset
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineTagArg tag = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");

                tag.TLVersion.Value = (byte)1;
                // Convert.ToByte throws for a timeline number outside 0 to 255; the exception is
                // logged and no reset is sent.
                tag.NumTimeline.Value = Convert.ToByte(m_TimeLineNum);
                tag.TimelineTracks.Value = TimelineTracks;
                tag.PlayerTracks.Value = 0x7;

                // The range start and end are sent as the tag offset and last offset.
                tag.Offset.Value = m_IRQIn;
                tag.LastOffset.Value = m_IRQOut;
                tag.Type.Value = m_TagType;
                // The parameter buffer is sent full size and all zero; only the range and tag type
                // carry data.
                tag.Param = new byte[LogicTimelineConstants.TAG_MAX_PARAM_SIZE];

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.ResetRangeTag(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, tag, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// LSM Command Class
    /// use to update Audio gain range
    /// </summary>
    internal class AudioLevelRemoveCommand : TimelineCommand, ILogicAudioLevelRemoveCommand
    {
        /// <summary> IRQIn </summary> 
        private uint m_IRQIn;
        public uint IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        private uint m_IRQOut;
        /// <summary> IRQOut </summary> 
        public uint IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        private int m_TimeLineNum;
        /// <summary> TimeLineNum </summary> 
        public int TimeLineNum
        {
            get { return m_TimeLineNum; }
            set { m_TimeLineNum = value; }
        }

        private byte m_TagType;
        /// <summary> TagType </summary> 
        public byte TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }

        /// <summary>
        /// create remove audio level range command
        /// </summary>
        /// <param name="_timelineNum"> </param> 
        /// <param name="_IRQIn"> </param> 
        /// <param name="_IRQOut"> </param> 
        /// <param name="_tagType"> </param> 
        public AudioLevelRemoveCommand(int _timelineNum, uint _IRQIn, uint _IRQOut, byte _tagType, ushort _track)
        {
            m_TimeLineNum = _timelineNum;

            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            TimelineTracks = _track;
            m_TagType = _tagType;

            Type = (int)LogicCommandType.TLRemoveRangeTag;
        }

        public override ILogicCommand Undo()
        {
            try
            {
                return this;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "Audio Level Remove in :" + m_IRQIn + " Out :" + m_IRQOut;
            
        }

        /// <summary>
        /// use LogicStaticIpdp Class to send XTRetour Command audioLevelRemove 
        /// \n notify to LSM audioLevel has been remove
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param> 
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineTagArg tag = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");

                tag.TLVersion.Value = (byte)1;
                // Convert.ToByte throws for a timeline number outside 0 to 255; the exception is
                // logged and no remove is sent.
                tag.NumTimeline.Value = Convert.ToByte(m_TimeLineNum);
                tag.TimelineTracks.Value = TimelineTracks;
                tag.PlayerTracks.Value = 0x7;

                tag.Offset.Value = m_IRQIn;
                tag.LastOffset.Value = m_IRQOut;
                // Unlike the reset command, no Param buffer is set here, so the argument is sent
                // with whatever Param its factory gives.
                tag.Type.Value = m_TagType;

                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.RemoveRangeTag(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, tag, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }
    }

    /// <summary>
    /// LSM Command Class
    /// use to end multiple command in LSM Timeline
    /// </summary>
    internal class EndMultipleCommand : TimelineCommand, ILogicEndMultipleCommand
    {
        #region Properties

        /// <summary>
        /// Defaults to false, and both constructors set it explicitly.
        /// </summary>
        private bool m_ForceInError;//false
        /// <summary> force to switch camera replay if error have occured </summary> 
        public bool ForceInError
        {
            get { return m_ForceInError; }
            set { m_ForceInError = value; }
        }
        /// <summary>
        /// Neither constructor nor XTCommand sets this flag; it changes only through the property.
        /// </summary>
        private bool m_CommandNotSent;
        public bool CommandNotSent
        {
            get { return m_CommandNotSent; }
            set { m_CommandNotSent = value; }
        }

        /// <summary>
        /// Defaults to false, and both constructors set it explicitly.
        /// </summary>
        private bool m_DontPerformBackupForRedo;//false if true it won't try to saveTimelieData to redo
        /// <summary> DontPerformBackupForRedo used with xml to inform LSM no redo </summary> 
        public bool DontPerformBackupForRedo
        {
            get { return m_DontPerformBackupForRedo; }
            set { m_DontPerformBackupForRedo = value; }
        }

        #endregion
        #region methods

        /// <summary>
        /// create EndMultipleCommand  
        /// </summary>
        public EndMultipleCommand()
        {
            Type = (int)LogicCommandType.TLEndMultipleCommand;
            m_ForceInError = false;
            m_DontPerformBackupForRedo = false;
        }

        /// <summary>
        /// create EndMultipleCommand with boolean
        /// </summary>
        /// <param name="_forceInError"> true: force to switch camera replay if error have occured </param> 
        public EndMultipleCommand(bool _forceInError)
        {
            Type = (int)LogicCommandType.TLEndMultipleCommand;
            m_ForceInError = _forceInError;
            m_DontPerformBackupForRedo = false;
        }

        public override ILogicCommand Undo()
        {
            try
            {
                return this;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        public override ILogicCommand Redo() { return this; }

        public override string ToString()
        {
            return "End of Multiple Command ";
        }

        /// <summary>
        /// use LogicStaticIpdp Class to send XTRetour Command about end of multiple command 
        /// \n notify to LSM multiple undo/redo is finished
        /// </summary>
        /// <param name="_userID"> User ID </param> 
        /// <param name="_rout"> Virtual Rout to LSM </param>
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDALsmSerialNum LsmSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                LsmSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Only the serial number and instance go with this command; no timeline or track
                // data is sent.
                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.EndMultipleCommand(_rout, LogicSocketStaticType.LOGIC_IPCLIENT_XT, true, LsmSerialNum, InstanceNumber, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }

    internal class MergeBlackCommand : TimelineCommand, ILogicMergeBlackCommand
    {

        public MergeBlackCommand()
        {
            Type = (int)LogicCommandType.TLMergeBlack;
        }

        public override ILogicCommand Undo()
        {
            return this;
        }

        public override ILogicCommand Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Merge Black";
        }


        /// <summary>
        /// Nothing is sent to the server for this command, and Ticket is never set.
        /// </summary>
        public override void XTCommand(int _userID, uint _rout)
        {
        }
    }
}
