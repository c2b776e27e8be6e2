/*
 * Builds and sends a request to delete a span of a timeline. The constructor stores the element,
 * the delete mode, the IRQ in and out points and the track. XTCommand fills a delete argument from
 * these and the inherited timeline, player and serial number. It then sends the argument through
 * DeleteElem, or through DeleteElemAirEdit when the timeline number is 9. The returned ticket is
 * stored on the command. Undo and Redo hand back the same instance.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation ILogicRemoveElemCommand
    /// </summary>
    internal class RemoveElemCommand : TimelineCommand, ILogicRemoveElemCommand
    {
    	#region Attributes
        
        private uint m_IRQIn;

        private uint m_IRQOut;

        /// <summary>
        /// XTCommand does not read these two fields.
        /// </summary>
        private List<ILogicDataTimelineElem> m_ElemsToDelete;

        private uint m_IrqDuration;

    	#endregion
		
    	#region Implementations

		/// <summary>
        /// Get or set the In point IRQ concerned by the delete
        /// </summary>
        public uint IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        /// <summary>
        /// Get or set the Out IRQ
        /// </summary>
        public uint IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

		/// <summary>
        /// Get or set the current backup list
        /// </summary>
        public List<ILogicDataTimelineElem> ElemsToDelete
        {
            get { return m_ElemsToDelete; }
            set	{ m_ElemsToDelete = value; }
        }

		/// <summary>
        /// Get and set the duration
        /// </summary>
        public uint IrqDuration { get { return m_IrqDuration; } set	{ m_IrqDuration = value; } }        
        
        #endregion
    
    	#region Methods

        /// <summary>
        /// The track goes into the inherited TimelineTracks. Type is set to TLRemoveClip, and the
        /// mode is later sent as the delete mode byte.
        /// </summary>
        public RemoveElemCommand(ILogicDataTimelineElem _elt, LogicModes _mode, uint _IRQIn, uint _IRQOut, ushort _track)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            TimelineTracks = _track;
            Type = (int)LogicCommandType.TLRemoveClip;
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
            return "Delete element IN : " + m_IRQIn + " OUT : " + m_IRQOut;
        }

        
        /// <summary>
        /// Any exception is logged and swallowed, and Ticket then keeps its previous value.
        /// </summary>
        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
            try
            {
                IDATimelineDeleteArg arg = DAFactory.Instance.CreateIDATimelineDeleteArg("XTCommand");
                // Starts at 0, so if neither branch below sets it, the ticket stored is 0.
                uint ulTicket = 0;
        
                arg.TLVersion.Value = (byte)LogicTimelineCommandConstants.TLE_VERSION;
                arg.DeleteMode.Value = (byte)Mode;
        
                // UInt32.MaxValue in either point selects the second branch. For example, In=1200
                // and Out=MaxValue sends In=1200 and Out=0, and In=MaxValue with any Out sends
                // In=MaxValue and Out=0.
                if (m_IRQIn != UInt32.MaxValue && m_IRQOut != UInt32.MaxValue)
                {
                    arg.PointIRQIn.Value = m_IRQIn;
                    arg.PointIRQOut.Value = m_IRQOut;
                }
                else
                {
                    arg.PointIRQIn.Value = m_IRQIn;
                    arg.PointIRQOut.Value = 0;
                }
                    
                // This byte is also what chooses between the two delete calls below.
                arg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                arg.TimelineTracks.Value = TimelineTracks;
                arg.PlayerTracks.Value = PlayerTracks;
                arg.CmdPlayer.Value = Player;
                arg.MoveNowlineMode.Value = (byte)LogicTimelineCommandConstants.LOGIC_TP_AUTO_MOVE_NOWLINE_OFF;
                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = SerialNum.SerialNum.Value;
                // Only timeline number 9 takes the AirEdit path. Both calls get the same priority,
                // flag, serial number, instance and argument.
                if (arg.NumTimeline.Value != 9)
				{
					LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.DeleteElem(_rout, 
																LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO, true,
																serialNum, InstanceNumber,
																arg, _userID, out ulTicket);
				}
				else
				{
					LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.DeleteElemAirEdit(_rout,
																LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO, true,
																serialNum, InstanceNumber,
																arg, _userID, out ulTicket);
				}
				// Shared by both branches, so whichever call runs supplies the ticket.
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
