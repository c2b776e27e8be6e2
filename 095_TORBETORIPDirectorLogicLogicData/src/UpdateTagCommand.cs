/*
 * Records an update of one timeline tag and sends it to the server. Unlike the slide, slip and
 * speed commands, XTCommand takes the timeline number, track, IRQ in point, offset, type and
 * parameters from the stored tag rather than from the element. It also uses the default player
 * track. The tag and the older parameter bytes are both held for the life of the command.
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
    internal class UpdateTagCommand : TimelineCommand, ILogicUpdateTagCommand
    {
        #region FIELD
        private ILogicDataTimelineTag m_tag = null;
        /// <summary>
        /// OldParam stores the array reference it is given, not a copy, so later changes to that
        /// array show through.
        /// </summary>
        private byte[] m_oldParam = null;
        #endregion

        #region PUBLIC METHODS
        public ILogicDataTimelineTag Tag{
            get { return m_tag; }
            set { m_tag = value; }
        }

        public byte[] OldParam{
            get { return m_oldParam; }
            set { m_oldParam = value; }
        }
        #endregion

        #region CONSTRUCTOR
        public UpdateTagCommand(ILogicDataTimelineElem _elem,
                                ILogicDataTimelineTag _tag,
                                byte[] _oldParams) : base()
        {
            TimeLineElement = _elem;
            m_tag = _tag;
            m_oldParam = _oldParams;
            Type = (int)LogicCommandType.TLUpdateTag;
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
            // Reads three tag values, so it throws if Tag is null.
            return "Update Tag Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:" + m_tag.Offset.Value;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ticket = 0;
                IDATimelineTagArg data = DAFactory.Instance.CreateIDATimelineTagArg("XTCommand");

                data.TLVersion.Value = LogicTimelineCommandConstants.TLE_VERSION;
                // If the timeline number is outside 0 to 255, Convert.ToByte throws
                // OverflowException; the catch below logs it and nothing is sent.
                data.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
                data.TimelineTracks.Value = m_tag.TrackNum.Value;
                data.PlayerTracks.Value = LogicTimelineCommandConstants.DEFAULT_PLAYER_TRACK;
                data.IRQIn.Value = m_tag.IRQIn.Value;
                data.Offset.Value = (uint)m_tag.Offset.Value;
                data.Type.Value = m_tag.Type.Value;
                // The parameter buffer always has the fixed TAG_MAX_PARAM_SIZE length, and bytes
                // past the tag's own Param stay 0 because a new byte array starts zeroed.
                data.Param = new byte[(int)LogicTimelineConstants.TAG_MAX_PARAM_SIZE];

                // The loop runs for the length of the tag's Param, so a 3-byte Param fills indexes
                // 0 to 2. A Param longer than the buffer throws IndexOutOfRangeException and a
                // null Param throws NullReferenceException; either is logged and no update is
                // sent.
                for (int i = 0; i < m_tag.Param.Length; i++)
                {
                    data.Param[i] = m_tag.Param[i];
                }
                // Create Serial Num
                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = this.SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.UpdateTag(_rout, LogicSocketStaticType.UDP_UNICAST_MUX, true, serialNum, this.InstanceNumber, data, _userID, out ticket);
                // Ticket is set only after UpdateTag returns normally; after an exception it keeps
                // its earlier value.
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
