using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// The class UpdateTransitionCommand.
    /// </summary>
    internal class UpdateTransitionCommand : TimelineCommand, ILogicUpdateTransitionCommand
    {
        private ushort m_EffectDuration;

        private byte m_EffectType;

        private ushort m_EffectPos;

        private short m_SpeedN;

        private ushort m_SpeedD;

        private ILogicDataTimelineTag[] m_GPIs;

        private Guid m_TransitionGUID;


        /// <summary>
        /// Gets or sets the effect duration.
        /// </summary>
        /// <value>The effect duration.</value>
        public ushort EffectDuration
        {
            get { return m_EffectDuration; }
            set { m_EffectDuration = value; }
        }

        /// <summary>
        /// Gets or sets the type of the effect.
        /// </summary>
        /// <value>The type of the effect.</value>
        public byte EffectType
        {
            get { return m_EffectType; }
            set { m_EffectType = value; }
        }

        /// <summary>
        /// Gets or sets the effect pos.
        /// </summary>
        /// <value>The effect pos.</value>
        public ushort EffectPos
        {
            get { return m_EffectPos; }
            set { m_EffectPos = value; }
        }

        /// <summary>
        /// Gets or sets the speed N.
        /// </summary>
        /// <value>The speed N.</value>
        public short SpeedN
        {
            get { return m_SpeedN; }
            set { m_SpeedN = value; }
        }

        /// <summary>
        /// Gets or sets the speed D.
        /// </summary>
        /// <value>The speed D.</value>
        public ushort SpeedD
        {
            get { return m_SpeedD; }
            set { m_SpeedD = value; }
        }

        /// <summary>
        /// Gets or sets the GPIs.
        /// </summary>
        /// <value>The GPIs.</value>
        public ILogicDataTimelineTag[] GPIs
        {
            get { return m_GPIs; }
            set { m_GPIs = value; }
        }

        /// <summary>
        /// Gets or sets the transition GUID.
        /// </summary>
        /// <value>The transition GUID.</value>
        public Guid TransitionGUID
        {
            get { return m_TransitionGUID; }
            set { m_TransitionGUID = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateTransitionCommand"/> class.
        /// </summary>
        /// <param name="_elem">The _elem.</param>
        /// <param name="_EffectDuration">Duration of the _ effect.</param>
        /// <param name="_EffectType">Type of the _ effect.</param>
        /// <param name="_EffectPos">The _ effect pos.</param>
        /// <param name="_speedN">The _speed N.</param>
        /// <param name="_speedD">The _speed D.</param>
        /// <param name="_tracks">The _tracks.</param>
        /// <param name="_GPIs">The _GPIs.</param>
        public UpdateTransitionCommand(ILogicDataTimelineElem _elem, ushort _EffectDuration, byte _EffectType, ushort _EffectPos,
                                 short _speedN, ushort _speedD, ushort _tracks, ILogicDataTimelineTag[] _GPIs)
        {
            // The short constructor leaves speed and GPIs at their defaults: SpeedN and SpeedD
            // become zero and GPIs becomes null, so no tags are sent. TransitionGUID is set by
            // neither constructor.
            Type = (int)LogicCommandType.TLUpdateTransition;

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
        /// Initializes a new instance of the <see cref="UpdateTransitionCommand"/> class.
        /// </summary>
        /// <param name="_elem">The _elem.</param>
        /// <param name="_EffectDuration">Duration of the _ effect.</param>
        /// <param name="_EffectType">Type of the _ effect.</param>
        /// <param name="_EffectPos">The _ effect pos.</param>
        /// <param name="_tracks">The _tracks.</param>
        public UpdateTransitionCommand(ILogicDataTimelineElem _elem, ushort _EffectDuration, byte _EffectType, ushort _EffectPos, ushort _tracks)
        {
            Type = (int)LogicCommandType.TLUpdateTransition;

            TimeLineElement = _elem;
            m_EffectDuration = _EffectDuration;
            m_EffectType = _EffectType;
            m_EffectPos = _EffectPos;

            TimelineTracks = _tracks;
        }

        /// <summary>
        /// Undoes this instance.
        /// </summary>
        /// <returns>-- The <see cref="ILogicCommand"/> instance containing the computed results --.</returns>
        public override ILogicCommand Undo()
        {
            // Undo and Redo return the same instance, so replaying either one resends the same
            // transition values.
            return this;
        }

        /// <summary>
        /// Redoes this instance.
        /// </summary>
        /// <returns>-- The <see cref="ILogicCommand"/> instance containing the computed results --.</returns>
        public override ILogicCommand Redo()
        {
            return this;
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <returns>-- A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            return "Update Transition - type : " + m_EffectType;
        }

        /// <summary>
        /// Updates the transition for a given LSM.
        /// </summary>
        /// <param name="_userID">The _user ID.</param>
        /// <param name="_rout">The _rout.</param>
        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
            try
            {
                UInt32 l_ticket = 0;

                // Builds the effect argument from this command's fields and the current timeline.
                // Every GPI created below copies TimelineTracks and IrqIn from this argument, so
                // those two must be set before the tag loop.
                IDATimelineEffectArg l_effectArg = DAFactory.Instance.CreateIDATimelineEffectArg("XTCommand");
                l_effectArg.TLVersion.Value      = 1;
                l_effectArg.NumTimeline.Value    = (Byte)CurrentTimeline.LsmTimeLineNum;
                l_effectArg.TimelineTracks.Value = TimelineTracks;
                // Player tracks are sent equal to the timeline tracks. No separate player track
                // value is held by this command.
                l_effectArg.PlayerTracks.Value   = TimelineTracks;
                l_effectArg.IrqIn.Value          = TimeLineElement.IRQIn.Value;
                l_effectArg.EffectDuration.Value = m_EffectDuration;
                l_effectArg.EffectType.Value     = m_EffectType;
                l_effectArg.EffectPos.Value      = m_EffectPos;

                // A null tag array is sent as zero tags with no GPI array. An empty array is sent
                // as a zero count with an empty GPI array.
                if (m_GPIs == null)
                {
                    l_effectArg.NbrTags.Value = 0;
                    l_effectArg.GPIs          = null;
                }
                else
                {
                    // The tag count is narrowed to a byte. Past 255 tags the count wraps, for
                    // example 300 tags becomes 44. The array below is then sized from the wrapped
                    // count, so the loop would overrun it. That throws, and the catch below only
                    // logs the exception.
                    l_effectArg.NbrTags.Value = (Byte)m_GPIs.Length;
                    l_effectArg.GPIs          = new IDATimelineEffectGPI[l_effectArg.NbrTags.Value];

                    Int32 i = 0;
                    foreach (ILogicDataTimelineTag tag in m_GPIs)
                    {
                        IDATimelineEffectGPI gpi = DAFactory.Instance.CreateIDATimelineEffectGPI("XTCommand");
                        gpi.TimeLineTracks = l_effectArg.TimelineTracks.Value;
                        gpi.IrqIN          = l_effectArg.IrqIn.Value ;
                        gpi.Offset         = (UInt32)tag.Offset.Value;
                        // Every tag is sent with the same fixed type value, 16. The tag's own type
                        // is not used; only its offset and param are copied.
                        gpi.Type           = 16;
                        gpi.Param          = tag.Param;
                        l_effectArg.GPIs[i] = gpi;
                        i++;
                    }
                }

                // The serial number is copied into a fresh data-access object rather than passing
                // SerialNum itself.
                IDALsmSerialNum l_objSerialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                l_objSerialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Air-edit commands go through a separate server call. Both branches send at high
                // priority and return a ticket.
                if (!this.IsAirEdit)
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.UpdateEffect(_rout, LogicSocketStaticType.HIGH_PRIORITY, true, l_objSerialNum, InstanceNumber, l_effectArg, _userID, out l_ticket);
                else
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.UpdateEffectAirEdit(_rout, LogicSocketStaticType.HIGH_PRIORITY, true, l_objSerialNum, InstanceNumber, l_effectArg, _userID, out l_ticket);
                

                // Ticket is only assigned when the send call returns normally. On an exception it
                // keeps its previous value, and the failure is only logged, never rethrown.
                Ticket = l_ticket;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }
    }
}
