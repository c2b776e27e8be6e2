/*
 * Sends an audio level range tag for one timeline span to the server. The constructor stores the
 * timeline number, the in and out offsets, the level bytes, the tag type and the track mask.
 * XTCommand packs these with the SerialNum and InstanceNumber inherited from TimelineCommand into
 * a tag request, sends it over TCP, and keeps the returned ticket. Undo and Redo return the
 * command itself, and errors are logged under the shared TimelineCommand log type.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class AudioLevelRangeCommand : TimelineCommand, ILogicAudioLevelRangeCommand
    {
        #region Constructor

        public AudioLevelRangeCommand(int _timelineNum, uint _IRQIn, uint _IRQOut, byte[] _level, byte _tagType, ushort _track)
        {
            m_TimeLineNum = _timelineNum;
            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            m_Level = _level;
            m_TagType = _tagType;
            TimelineTracks = _track;

            // Type 19 is this command's code in the Type field inherited from Command.
            Type = 19;
        }

        #endregion

        #region ILogicCommand Members

        public override ILogicCommand Undo()
        {
            try
            {
                return this;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                return null;
            }
        }

        public override ILogicCommand Redo()
        {
            return this;
        }




        public override string ToString()
        {
            // A null level array prints as an empty string. Otherwise BitConverter prints the
            // bytes as hex pairs joined by dashes, for example { 10, 255 } prints as "0A-FF".
            return "Audio Level Range :" + (m_Level == null ? string.Empty : BitConverter.ToString(m_Level));
        }

        /// <summary>
        /// Any exception here is logged and swallowed, and Ticket is then left as it was. That
        /// covers a null Level or SerialNum, a timeline number outside 0..255, or a level array
        /// longer than the tag parameter buffer.
        /// </summary>
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;

                IDATimelineTagArg tagArgs = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");
                tagArgs.TLVersion.Value = 1;
                // Convert.ToByte throws OverflowException for a timeline number below 0 or above
                // 255.
                tagArgs.NumTimeline.Value = Convert.ToByte(m_TimeLineNum);
                tagArgs.TimelineTracks.Value = TimelineTracks;
                tagArgs.PlayerTracks.Value = 7;
                tagArgs.Offset.Value = m_IRQIn;
                tagArgs.LastOffset.Value = m_IRQOut;
                tagArgs.Type.Value = m_TagType;
                // The parameter buffer always has the fixed tag size. Level bytes fill it from
                // index 0 and the remaining bytes stay zero, so a 3-byte level gives bytes 0 to 2
                // set and the rest zero.
                tagArgs.Param = new byte[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];
                for (int i = 0; i < m_Level.Length; i++)
                    tagArgs.Param[i] = m_Level[i];


                // The serial number is copied into a fresh data-access object rather than passing
                // the logic-layer SerialNum, so SerialNum must be set before this call.
                IDALsmSerialNum lSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                lSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.AudioLevelRangeTag(_rout, LogicSocketStaticType.TCP, true, lSerialNum, InstanceNumber, tagArgs, _userID, out ticket);

                // The ticket returned through the out parameter is stored so later code can match
                // it against this send.
                Ticket = ticket;

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #endregion

        #region ILogicAudioLevelRangeCommand Members

        uint m_IRQIn;
        public uint IRQIn
        {
            get
            {
                return m_IRQIn;
            }
            set
            {
                m_IRQIn = value;
            }
        }

        uint m_IRQOut;
        public uint IRQOut
        {
            get
            {
                return m_IRQOut;
            }
            set
            {
                m_IRQOut = value;
            }
        }

        byte[] m_Level;
        public byte[] Level
        {
            get
            {
                return m_Level;
            }
            set
            {
                m_Level = value;
            }
        }

        private int m_TimeLineNum;

        public int TimeLineNum
        {
            get
            {
                return m_TimeLineNum;
            }
            set
            {
                m_TimeLineNum = value;
            }
        }

        byte m_TagType;
        public byte TagType
        {
            get
            {
                return m_TagType;
            }
            set
            {
                m_TagType = value;
            }
        }
        #endregion
    }
}
