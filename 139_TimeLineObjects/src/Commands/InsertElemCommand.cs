/*
 * Inserts a clip element into a timeline through either the insert call or the overwrite call,
 * chosen by Mode. The constructor stores the element, mode, range, player and timeline tracks, and
 * whether the insert came from a drag and drop. XTCommand builds a TimelineInsertArg from the
 * element's clip ID, time codes and insert point plus this command's fields. It then picks where
 * the now line goes and sends the argument. The returned ticket is kept and any exception is
 * logged.
 */
using System;
using System.Collections.Generic;

using UndoManager;
using IpdDataObject;

using CAVSP;
using CLog = Log.CLog;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects.Commands
{
    public class InsertElemCommand : TimeLineCommand
    {
        #region Attribute
        /// <summary>
        /// IRQIn is stored rounded down to an even value. An m_IRQOut of -1 means no out point is
        /// written into the argument.
        /// </summary>
        private Int32 m_IRQIn;
        private Int32 m_IRQOut;
        private bool m_FromDragDrop;
        private bool m_FromReplace;
        /// <summary>
        /// Transition commands and swap tag commands that go with this insert. The constructor sets
        /// both transitions to null and leaves the swap list null.
        /// </summary>
        private UpdateTransitionCommand m_videoTransition;
        private UpdateTransitionCommand m_audioTransition;
        private List<InsertTagCommand> m_SwapCommands;
        #endregion

        #region Accessor / Mutator
        public Int32 IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        public Int32 IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        /// <summary>
        /// FromReplace is false after construction and changes only through this setter.
        /// </summary>
        public bool FromReplace   
        {
            get { return m_FromReplace; }
            set { m_FromReplace = value; }
        }

        public bool FromDragDrop
        {
            get { return m_FromDragDrop; }
            set { m_FromDragDrop = value; }
        }

        public UpdateTransitionCommand VideoTransition
        {
            get { return m_videoTransition; }
            set{m_videoTransition = value;}
        }

        public UpdateTransitionCommand AudioTransition
        {
            get { return m_audioTransition; }
            set { m_audioTransition = value; }
        }

        public List<InsertTagCommand> SwapCommands
        {
            get { return m_SwapCommands; }
            set { m_SwapCommands = value; }
        }
        #endregion

        #region constructor
        public InsertElemCommand(TimelineElem _elt, TimeLineConstants.Modes _mode, Int32 _IRQIn, Int32 _IRQOut,
            ushort _Playertracks, ushort _TLtracks, bool _fromDragDrop)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            Type = (Byte)TimeLineCommand.CommandType.TLInsertClip;
            m_IRQIn = _IRQIn;
            // Odd in points are rounded down, so 75 becomes 74, and IRQIn then reports the even
            // value.
            if (m_IRQIn % 2 != 0)
            {
                m_IRQIn--;
            }
            m_IRQOut = _IRQOut;
            this.PlayerTracks = _Playertracks;
            this.TimelineTracks = _TLtracks;
            this.m_FromDragDrop = _fromDragDrop ;
            this.m_FromReplace = false;
            this.m_videoTransition = null;
            this.m_audioTransition = null;

        }
        #endregion

        #region Command members

        override public Command Undo()
        {
            try 
            { 
                return this; 
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
                return null;
            }
        }

        override public Command Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Insert element at " + TimeLineElement.IRQIn.Value;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {

                uint iTicketEmission = 0;

                TimelineInsertArg tia = new TimelineInsertArg();
                tia.TLVersion.Value = 0x01;
                // The in point sent comes from the element, so the element's IRQIn must hold the
                // intended position before sending.
                tia.PointIRQIn.Value = TimeLineElement.IRQIn.Value;
                // A value of -1 leaves PointIRQOut at the value a new TimelineInsertArg starts
                // with; any other value is cast to UInt32.
                if (m_IRQOut != -1)
                {
                    tia.PointIRQOut.Value = (UInt32)m_IRQOut;
                }
                tia.ClipLouthID.Value = TimeLineElement.ClipLouthID.Value;
                // The time codes are cloned so the argument does not share TimeCode objects with
                // the element.
                tia.ClipTCIn.Value = (TimeCode)TimeLineElement.TCIn.Value.Clone();
                tia.ClipTCOut.Value = (TimeCode)TimeLineElement.TCOut.Value.Clone();
                tia.TcTypeTransmitted.Value = (byte)TimeLineElement.TcTypeTransmitted;
                tia.NumTimeline.Value = (Byte)(CurrentTimeline.LsmTimeLineNum);
                tia.PlayerTracks.Value = this.PlayerTracks;
                tia.TimelineTracks.Value = this.TimelineTracks;
                tia.CmdPlayer.Value = Player;

                //Cas du Drag and drop, avoir un changemennt de ligne dans le cas ou le tag est déplacé.
                if (m_FromDragDrop == true)
                {
                    // After a drag and drop, the now line goes to the element's in point; in every
                    // other case it goes to the end.
                    tia.MoveNowlineMode.Value = (byte)TimeLineCommand.MoveNowLindMode.MoveToIRQ;
                    tia.GotoIRQ.Value = TimeLineElement.IRQIn.Value;
                }
                else
                {
                    tia.MoveNowlineMode.Value = (byte)TimeLineCommand.MoveNowLindMode.MoveToEnd;
                }

                // The clip name is sent only when the element asks for it; otherwise UseClipName
                // and ClipName keep the argument's starting values.
                if (TimeLineElement.UseClipName.Value == true)
                {
                    tia.UseClipName.Value = true;
                    tia.ClipName.Value = TimeLineElement.ClipName.Value;
                }

                // Only INSERT goes to the insert call; every other mode is sent as an overwrite.
                if (this.Mode == TimeLineConstants.Modes.INSERT)
                {
                    _cAVSP.IpClientTimeLineCommand.InsertElemInsert(_rout, 
                        (byte)BaseObjectType.TIMELINE,
                        true,
                        SerialNum,
                        InstanceNumber, 
                        tia,
                        _userID, 
                        out iTicketEmission);
                }
                else
                {
                    _cAVSP.IpClientTimeLineCommand.InsertElemOverwrite(_rout, 
                        (byte)BaseObjectType.TIMELINE,
                        true, 
                        SerialNum, 
                        InstanceNumber,
                        tia, 
                        _userID, 
                        out iTicketEmission);
                }
                
                // Ticket is assigned only after one of the two calls returns.
                Ticket = (uint)iTicketEmission; 
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
            }
        }



        #endregion
    }
}
