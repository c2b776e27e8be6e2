/*
 * Builds and sends a request to shift one timeline tag. The constructor keeps the owning element,
 * the tag and a signed offset. It also sets LastOffset to UInt32.MaxValue unless a caller
 * overrides it. XTCommand reads the timeline, track, IRQ, offset and type from the tag itself,
 * adds the offset as GotoIRQ and the last offset, and passes everything to OffsetTag. The returned
 * ticket is stored on the command.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation de ILogicOffsetTagCommand
    /// </summary>
    internal class OffsetTagCommand : TimelineCommand, ILogicOffsetTagCommand
    {
    	#region Attributs
		
		private ILogicDataTimelineTag m_tag;
		
		private int m_offset;	
		
		/// <summary>
		/// Starts at UInt32.MaxValue and is sent unchanged as LastOffset unless the property is set
		/// first.
		/// </summary>
		private uint m_LastOffset;

        #endregion

        #region Implementations Interface
			
        public ILogicDataTimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public int Offset
        {
            get	{ return m_offset; }
            set	{ m_offset = value; }
        }
		
        public uint LastOffset { get { return m_LastOffset; } set { m_LastOffset = value; } }
		
        #endregion
		
        #region Methodes
        
        /// <summary>
        /// The element goes to the inherited TimeLineElement. The tag must not be null, because
        /// both ToString and XTCommand dereference it.
        /// </summary>
        public OffsetTagCommand(ILogicDataTimelineElem _elem, ILogicDataTimelineTag _tag, int _offset)
		{
			TimeLineElement = _elem;
			m_tag = _tag;
			m_offset = _offset;
            m_LastOffset = UInt32.MaxValue;
            Type = (int)LogicCommandType.TLOffsetTag;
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
            return "Offset Tag Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:" + m_tag.Offset.Value;
        }

        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
            try
            {
                uint ulTicket;

                IDATimelineTagArg arg = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");

                arg.TLVersion.Value = (byte)LogicTimelineCommandConstants.TLE_VERSION;
                // Convert.ToByte throws when the timeline number is above 255. The catch below
                // then logs the error and no request is sent.
                arg.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
                arg.TimelineTracks.Value = m_tag.TrackNum.Value;
                // The player tracks are always the default constant here, not the inherited
                // PlayerTracks.
                arg.PlayerTracks.Value = (UInt16)LogicTimelineCommandConstants.DEFAULT_PLAYER_TRACK;

                arg.IRQIn.Value = m_tag.IRQIn.Value;
                arg.Offset.Value = (uint)m_tag.Offset.Value;

                arg.Type.Value = m_tag.Type.Value;
                // The signed offset is reinterpreted as unsigned. In an unchecked context an
                // offset of -1 goes out as 4294967295.
                arg.GotoIRQ.Value = (uint)m_offset;

                arg.LastOffset.Value= m_LastOffset;

                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.OffsetTag(_rout, LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO,
                                                                true, serialNum, InstanceNumber,
                                                                arg, _userID, out ulTicket);
                // Set only after OffsetTag returns. On any exception Ticket keeps its earlier
                // value.
                Ticket = ulTicket;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
		
        #endregion		
		

    }
}
