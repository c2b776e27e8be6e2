/*
 * Represents a slide edit on a timeline element as a timeline command and sends it to the server.
 * The constructor records the element, offset and timeline tracks and sets the command type.
 * XTCommand then packs these into a slide argument, together with state kept by the
 * TimelineCommand base such as the current timeline, player tracks, player and serial number. It
 * sends the argument over UDP unicast mux and stores the returned ticket.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SlideCommand : TimelineCommand, ILogicSlideCommand
    {	
        #region FIELD
        private int m_offset;

        #endregion

        #region PUBLIC METHODS
        public int Offset
        {
            get { 
                return m_offset;
            }
            set {
                m_offset = value;
            }
        }
        #endregion

        #region Constructor/Destructor
		public SlideCommand(ILogicDataTimelineElem _elem, int _offset, ushort _track):base()
		{
			TimeLineElement = _elem;
			m_offset = _offset;
            TimelineTracks = _track;
			Type = (int)LogicCommandType.TLSlide;
		}
        #endregion

        #region INTERNAL METHODS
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
            return "Slide element " + TimeLineElement.ID;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                // Ticket is written only after Slide returns, so a failure while building or
                // sending leaves the previous Ticket in place; the exception is logged and not
                // rethrown.
                uint ticket = 0;
                IDATimelineSlideArg data = DAFactory.Instance.CreateIDATimelineSlideArg("XTCommand");

                data.TLVersion.Value = LogicTimelineCommandConstants.TLE_VERSION;
                data.EditInPointIrq.Value = TimeLineElement.IRQIn.Value;
                data.Offset.Value = m_offset;
                // In an unchecked context an explicit byte cast keeps only the low 8 bits, so a
                // timeline number of 256 would be sent as 0.
                data.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                data.PlayerTracks.Value = PlayerTracks;
                data.TimelineTracks.Value = TimelineTracks;
                data.CmdPlayer.Value = Player;
                data.ClipCreation.Value = true;

                // Create Serial Num
                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                // The serial number value is copied into a new data-access object instead of
                // passing the command's own object.
                serialNum.SerialNum.Value = this.SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.Slide(_rout, LogicSocketStaticType.UDP_UNICAST_MUX, true, serialNum, this.InstanceNumber, data, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
