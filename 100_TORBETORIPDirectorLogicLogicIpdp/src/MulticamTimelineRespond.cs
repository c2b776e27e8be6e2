/*
 * Decodes reply frames of the timeline family and raises them on
 * LogicStaticInternal.Instance.MulticamTimelineRespondStatic. It follows the same flow as the
 * notification handler: skip when no data listener, pick a decode layout by Commande, then raise
 * either the decoded array or, on failure, a one-element array holding the return code. Only four
 * reply codes are recognised.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Its decode layouts differ from the notification handler: three replies start with a byte
    /// rather than a serial number.
    /// </summary>
    [Serializable]
    internal class MulticamTimelineRespond : IpdpEncoder, ILogicMulticamTimelineRespond
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal enum CommandTypeTimelineID : byte
        {
            /// <summary>
            /// Any code other than 1, 2, 9 or 12 still casts to this enum and lands in the switch's
            /// default branch.
            /// </summary>
            PULL_REPLY = 1, QUERY_REPLY = 2, QUERY_ALL_REPLY = 9, REMOVE_REPLY = 12
        }

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// A public byte enum nested in an internal class, so it can only be reached within the
        /// assembly.
        /// </summary>
        public enum NotificationType : byte
        {
            NONE_TYPE     = 0,
            INSERT        = 1,
            UPDATE        = 2,
            REMOVE        = 3,
            OFFSET        = 4,
            ADD_GPI       = 5,
            REMOVE_GPI    = 6,
            UPDATE_LAST   = 7,
            CREATE_TIMELINE = 8,
            CLEAR_TIMELINE = 9,
            DELETE_TIMELINE = 10,
            ERROR         = 11,
            END           = 12
        }

        public MulticamTimelineRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Returns true when the reply was raised or ignored for lack of listeners, and false on
        /// decode failure or an unknown code.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> rcg = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] rParam = null;

            // Returns before decoding when no data listener exists, so error listeners never see
            // frames in that state.
            if (!LogicStaticInternal.Instance.MulticamTimelineRespondStatic.IsSomeoneListeningDataReceived())
            { return true; }

            // The command byte is cast to CommandTypeTimelineID, and an undefined value simply
            // matches no case.
            switch ((CommandTypeTimelineID)_CDataBufferIn.Commande)
            {
                // The three timeline-bearing replies share a leading byte, followed by a list, a
                // single timeline or the full set of timelines.
                case CommandTypeTimelineID.PULL_REPLY:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_byte,
                                  Ipdp_TimelineList);
                    rParam = rcg.ReturnValue;
                    break;
                case CommandTypeTimelineID.QUERY_REPLY:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_byte,
                                  Ipdp_Timeline);
                    rParam = rcg.ReturnValue;
                    break;
                case CommandTypeTimelineID.QUERY_ALL_REPLY:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_byte,
                                  Ipdp_Timelines);
                    rParam = rcg.ReturnValue;
                    break;
                // The remove reply carries only a UInt32.
                case CommandTypeTimelineID.REMOVE_REPLY:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_UInt32);
                    rParam = rcg.ReturnValue;
                    break;
                // rParam stays null and the unknown-type code routes the frame to the error event.
                default:
                    rcg.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Raises data only when a listener exists at raise time and the decode returned OK.
            if (LogicStaticInternal.Instance.MulticamTimelineRespondStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)rcg == ReturnCode.OK))
            {
                LogicStaticInternal.Instance.MulticamTimelineRespondStatic.RaiseEventDataReceived(this,
                                                                             FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                           LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                    _CDataBufferIn.MachineID,
                                                                                                                                                                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                    _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                    _CDataBufferIn.Ticket),
                                                                                                                           rParam));
                return true;
            }

            if (LogicStaticInternal.Instance.MulticamTimelineRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error payload is just the ReturnCodeGeneric itself, so listeners get the
                // code rather than the decoded fields.
                rParam = new object[1];
                rParam[0] = rcg;
                LogicStaticInternal.Instance.MulticamTimelineRespondStatic.RaiseEventDataReceivedError(this,
                                                                             FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                           LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                    _CDataBufferIn.MachineID,
                                                                                                                                                                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                    _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                    _CDataBufferIn.Ticket),
                                                                                                                           rParam));
            }
            // Reached on every failure, including when no error listener was present.
            return false;
        }       
    }
}
