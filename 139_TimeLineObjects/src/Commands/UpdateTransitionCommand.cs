/*
 * Sends an update of a transition effect on a timeline element. One constructor also takes a speed
 * pair and a set of GPI tags; the shorter one leaves the speed at 0 and the GPIs null. XTCommand
 * fills a TimelineEffectArg with the effect duration, type and position, and turns each GPI tag
 * into a TimelineEffectGPI entry bound to the same tracks and IRQ. The request then goes through
 * UpdateEffect or UpdateEffectAirEdit, chosen by IsAirEdit. Undo and Redo return the command
 * itself, and errors are logged.
 */
using System;

using UndoManager;
using CAVSP;
using IpdDataObject;
using IpdDataObject.Classes;
using LorviDor;
using CLog = Log.CLog;


namespace TimeLineObjects.Commands
{
    public class UpdateTransitionCommand : TimeLineCommand
    {
        private UInt16 m_EffectDuration = 0;
        private byte m_EffectType = 0;
        private UInt16 m_EffectPos = 0;
        /// <summary>
        /// SpeedN and SpeedD are set only by the longer constructor; the shorter one leaves both at
        /// 0.
        /// </summary>
        private Int16 m_SpeedN = 0;
        private UInt16 m_SpeedD = 0;
        /// <summary>
        /// A null m_GPIs makes XTCommand send zero tags, while an array makes it send one GPI entry
        /// per tag.
        /// </summary>
        private TimelineTag[] m_GPIs = null;
        private Guid m_TransitionGUID = new Guid();

        public UInt16 EffectDuration
        {
            get { return m_EffectDuration; }
            set { m_EffectDuration = value; }
        }

        public byte EffectType
        {
            get { return m_EffectType; }
            set { m_EffectType = value; }
        }

        public UInt16 EffectPos
        {
            get { return m_EffectPos; }
            set { m_EffectPos = value; }
        }

        public Int16 SpeedN
        {
            get { return m_SpeedN; }
            set { m_SpeedN = value; }
        }

        public UInt16 SpeedD
        {
            get { return m_SpeedD; }
            set { m_SpeedD = value; }
        }

        public TimelineTag[] GPIs
        {
            get { return m_GPIs; }
            set { m_GPIs = value; }
        }

        public Guid TransitionGUID
        {
            get { return m_TransitionGUID; }
            set { m_TransitionGUID = value; }
        }

        public UpdateTransitionCommand(TimelineElem _elem, UInt16 _EffectDuration, byte _EffectType,
                                        UInt16 _EffectPos, Int16 _speedN, UInt16 _speedD, UInt16 _tracks, TimelineTag[] _GPIs)
            : base()
        {
            // Both constructors set type code 17, so the two forms are the same command kind.
            Type = 17;
            TimeLineElement = _elem;
            m_EffectDuration = _EffectDuration;
            m_EffectType = _EffectType;
            m_EffectPos = _EffectPos;
            TimelineTracks = _tracks;
            m_SpeedN = _speedN;
            m_SpeedD = _speedD;
            GPIs = _GPIs;
        }

        /// <summary>
        /// This shorter form sets no GPIs, so XTCommand takes the null branch and sends NbrTags 0.
        /// </summary>
        public UpdateTransitionCommand(TimelineElem _elem, UInt16 _EffectDuration, byte _EffectType,
                                        UInt16 _EffectPos, UInt16 _tracks)
            : base()
        {
            Type = 17;
            TimeLineElement = _elem;
            m_EffectDuration = _EffectDuration;
            m_EffectType = _EffectType;
            m_EffectPos = _EffectPos;
            TimelineTracks = _tracks;
        }

        #region No Undo

        #endregion


        #region Virtual methods

        public override Command Undo()
        {
            return this;
        }

        public override Command Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Update Transition - type : " + m_EffectType;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
            try
            {
                uint tmp = 0;

                TimelineEffectArg arg = new TimelineEffectArg();
                arg.TLVersion.Value = 1;
                arg.NumTimeline.Value = (byte)this.CurrentTimeline.LsmTimeLineNum;
                arg.TimelineTracks.Value = TimelineTracks;
                arg.PlayerTracks.Value = TimelineTracks;       // TLPlayer include audio and video
                arg.IrqIn.Value = this.TimeLineElement.IRQIn.Value;
                arg.EffectDuration.Value = m_EffectDuration;
                arg.EffectType.Value = m_EffectType;
                arg.EffectPos.Value = m_EffectPos;
                // A null GPI set is sent as a count of 0 with no array, not as an empty array.
                if (m_GPIs == null)
                {
                    arg.NbrTags.Value = 0;
                    arg.GPIs = null;
                }
                else
                {
                    // The count is stored first, and the array is sized from it. For example, 3
                    // tags give NbrTags 3 and an array of 3 entries that the loop below fills in
                    // order.
                    arg.NbrTags.Value = (byte)m_GPIs.Length;
                    arg.GPIs = new TimelineEffectGPI[arg.NbrTags];

                    int i = 0;
                    TimelineEffectGPI effectGPI;
                    foreach (TimelineTag tag in m_GPIs)
                    {
                        effectGPI = new TimelineEffectGPI();
                        // Each entry copies its track value and IRQ from arg, so all GPIs point at
                        // the same element; only the offset and parameters come from the
                        // individual tag.
                        effectGPI.TimeLineTracks = arg.TimelineTracks.Value;
                        effectGPI.IrqIN = arg.IrqIn.Value;
                        effectGPI.Offset = (UInt32)tag.Offset.Value;
                        // Every GPI entry gets type 16, whatever Type the source tag holds.
                        effectGPI.Type = 16;
                        effectGPI.Param = tag.Param;

                        arg.GPIs[i] = effectGPI;
                        i++;
                    }
                }
                // IsAirEdit chooses between the two endpoints only; both receive the same arg and
                // the same other parameters.
                if (!this.IsAirEdit)
                    _cAVSP.IpClientTimeLineCommand.UpdateEffect(_rout, 4, true,
                                            this.SerialNum, this.InstanceNumber, arg, _userID, out tmp);
                else
                    _cAVSP.IpClientTimeLineCommand.UpdateEffectAirEdit(_rout, 4, true,
                                            this.SerialNum, this.InstanceNumber, arg, _userID, out tmp);
                // Ticket is stored only after the chosen call returns without throwing.
                this.Ticket = tmp;
            }
            catch (Exception ex)
            {
                // Exceptions from building the arg or sending it are logged and not passed on.
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        #endregion
    }
}
