/*
 * Builds and sends a request to remove one timeline tag. The constructor stores the owning element
 * and the tag. XTCommand fills a tag argument from the tag alone: its timeline, track, IRQ, offset
 * and type, plus the default player track. LastOffset is always UInt32.MaxValue. The argument goes
 * to RemoveTag, and the returned ticket is stored on the command. Undo and Redo hand back the same
 * instance.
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
    /// Implementation ILogicRemoveTagCommand
    /// </summary>
    internal class RemoveTagCommand : TimelineCommand, ILogicRemoveTagCommand
    {
    	#region Attributs
		private ILogicDataTimelineTag m_tag;
        
    	#endregion
    	
    	#region Implementation Interface
        public ILogicDataTimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        
    	#endregion
    
    	#region Methodes
		/// <summary>
		/// The tag must not be null, because ToString and XTCommand dereference it without a check.
		/// </summary>
		public RemoveTagCommand(ILogicDataTimelineElem _elem, ILogicDataTimelineTag _tag)
        {
            TimeLineElement = _elem;
            m_tag = _tag;
            Type = (int)LogicCommandType.TLRemoveTag;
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
			return "Remove Tag Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:" + m_tag.Offset.Value;
        }

        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
            try
            {
                uint ulTicket;

                IDATimelineTagArg arg = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");

                arg.TLVersion.Value = (byte)LogicTimelineCommandConstants.TLE_VERSION;
                // Convert.ToByte throws for a timeline number above 255. The catch then logs the
                // error and no removal is sent.
                arg.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
                arg.TimelineTracks.Value = m_tag.TrackNum.Value;
                arg.PlayerTracks.Value = (UInt16)LogicTimelineCommandConstants.DEFAULT_PLAYER_TRACK;

                arg.IRQIn.Value = m_tag.IRQIn.Value;
                arg.Offset.Value = (uint)m_tag.Offset.Value;

                arg.Type.Value = m_tag.Type.Value;
                // Unlike the offset command, this value is fixed rather than taken from a field.
                arg.LastOffset.Value = UInt32.MaxValue;

                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.RemoveTag(_rout, LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO,
                                                                true, serialNum, InstanceNumber,
                                                                arg, _userID, out ulTicket);
                // Set only after RemoveTag returns. On failure Ticket is left unchanged.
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
