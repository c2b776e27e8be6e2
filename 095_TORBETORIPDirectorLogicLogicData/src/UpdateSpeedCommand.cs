/*
 * Records a speed change on a timeline element, given as a numerator and a denominator, and sends
 * it to the server as an update-speed command. The constructor stores the element, mode, tracks
 * and the two speed parts. XTCommand copies them into a speed argument along with the current
 * timeline, player and serial number kept by the TimelineCommand base. It sends the argument over
 * UDP unicast mux and keeps the returned ticket. Failures are logged under the base's log type and
 * not rethrown.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class UpdateSpeedCommand : TimelineCommand, ILogicUpdateSpeedCommand
    {
        #region FIELD
        /// <summary>
        /// SpeedN is signed and SpeedD unsigned, so only the numerator can carry a negative value.
        /// </summary>
        short m_SpeedN = 0;
        ushort m_SpeedD = 0;
        #endregion

        #region PUBLIC METHODS
        public short SpeedN
        {
            get { 
                return m_SpeedN; 
            }
            set { 
                m_SpeedN = value;
            }
        }
        public ushort SpeedD
        {
            get { 
                return m_SpeedD; 
            }

            set { 
                m_SpeedD = value;
            }
        }
        #endregion
        
        #region Constructor/Destructor
        public UpdateSpeedCommand(ILogicDataTimelineElem _elem, 
                                  LogicTimeline.LogicModes _mode, 
                                  short _speedN, 
                                  ushort _speedD,
                                  ushort _tracks
                                 )
            : base()
        {
            Type = (int)LogicCommandType.TLUpdateSpeed;
            Mode = _mode;
            TimeLineElement = _elem;
            TimelineTracks = _tracks;
            this.m_SpeedN = _speedN;
            this.m_SpeedD = _speedD;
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

        /// <summary>
        /// For example, SpeedN 1 and SpeedD 2 give "Update Speed : 1/2".
        /// </summary>
        public override string ToString()
        {
            return "Update Speed : " + m_SpeedN + "/" + m_SpeedD;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineSpeedArg data = DAFactory.Instance.CreateIDATimelineSpeedArg("XTCommand");

                data.TLVersion.Value = LogicTimelineCommandConstants.TLE_VERSION;
                data.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                data.TimelineTracks.Value = TimelineTracks;
                // PlayerTracks is filled from TimelineTracks here, so both fields carry the track
                // value the constructor received.
                data.PlayerTracks.Value = TimelineTracks;
                data.IRQIn.Value = TimeLineElement.IRQIn.Value;
                data.SpeedN.Value = m_SpeedN;
                data.SpeedD.Value = m_SpeedD;
                // Mode is sent as its underlying value cast to byte.
                data.Mode.Value = (byte)Mode;
                data.CmdPlayer.Value = Player;
                // Move-nowline mode is fixed to the LOGIC_TP_MOVE_NOWLINE constant for every speed
                // update.
                data.MoveNowlineMode.Value = LogicTimelineCommandConstants.LOGIC_TP_MOVE_NOWLINE;

                // Create Serial Num
                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = this.SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.UpdateSpeed(_rout, LogicSocketStaticType.UDP_UNICAST_MUX, true, serialNum, InstanceNumber, data, _userID, out ticket);
                // Ticket is set only when UpdateSpeed returns normally; after an exception it
                // keeps its earlier value.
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
