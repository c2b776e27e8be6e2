/*
 * Decodes incoming timeline notification frames and raises them as events on
 * LogicStaticInternal.Instance.MulticamTimelineNotifyStatic. DataReceived returns straight away
 * when nothing listens to the data event. Otherwise the frame's Commande picks a decode layout
 * that always begins with an LsmSerialNum. A successful decode is raised as event data holding the
 * command code, message info (machine, converted application id, timestamp flag and value, ticket)
 * and the decoded array. A failed decode or unknown code instead reaches error listeners as a
 * one-element array holding the return code.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Keeps its own reference to the parent as well as passing it to the IpdpEncoder base.
    /// </summary>
    [Serializable]
    internal class MulticamTimelineNotify : IpdpEncoder, ILogicMulticamTimelineNotify
    {
        private ILogicIpdpStaticPrivate  m_LogicIpdp_Parent;

        public MulticamTimelineNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent):base(LogicIpdp_Parent)
        {m_LogicIpdp_Parent = LogicIpdp_Parent;}

        /// <summary>
        /// Returns true when the frame was raised or skipped for lack of listeners, and false when
        /// decoding failed or the code was unknown.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> rcg = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] rParam = null;

            // With no data listener it returns before decoding, so bad frames are not reported
            // even to error listeners.
            if(!LogicStaticInternal.Instance.MulticamTimelineNotifyStatic.IsSomeoneListeningDataReceived())
            { return true;}

            switch (_CDataBufferIn.Commande)
            {
                // Command 0 carries a whole notify list after the serial number, unlike the
                // single-item layouts below.
                case 0:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineNotifyList);
                    rParam = rcg.ReturnValue;
                    break;
                case 1: // notification update
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineNotify);
                    rParam = rcg.ReturnValue;
                    break;
                // Codes 2, 3, 4, 5, 7 and 8 all share this serial-number-plus-TimelineInfoCopy
                // layout.
                case 2:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;
                case 3:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;
                case 4:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;
                case 5:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;
                // Command 6 has its own flat layout: Int16, then UInt32, then an Ipdp_achar field
                // built with argument 8.
                case 6:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_Int16,
                                  Ipdp_UInt32,
                                  new IpdpType(IpdpEncoderType.Ipdp_achar, 8));
                    rParam = rcg.ReturnValue;
                    break;
                case 7:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;
                    
                case 8:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineInfoCopy);
                    rParam = rcg.ReturnValue;
                    break;                  
                // There is no case 9, so code 9 falls to default like any other unlisted code.
                case 10:
                    // Command 10 puts the UInt32 before the two Int16 values, the reverse of
                    // command 6's order.
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_UInt32,
                                  Ipdp_Int16,
                                  Ipdp_Int16);
                    rParam = rcg.ReturnValue;
                    break;
                // Commands 11 and 12 each use a dedicated notify type after the serial number.
                case 11:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelineGCNotify);
                    rParam = rcg.ReturnValue;
                    break;
                case 12:
                    rcg = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                  Ipdp_LsmSerialNum,
                                  Ipdp_TimelinePullNotify);
                    rParam = rcg.ReturnValue;
                    break;
               // Leaves rParam null and marks the result as an unknown reply type, which sends the
               // frame down the error path.
               default:
                    rcg.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Only an OK decode is raised as data, and the listener check is repeated at raise
            // time.
            if (LogicStaticInternal.Instance.MulticamTimelineNotifyStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)rcg == ReturnCode.OK))
            {
                // The event data takes the raw command code together with the header fields of the
                // incoming buffer, so listeners can tell which layout rParam follows.
                LogicStaticInternal.Instance.MulticamTimelineNotifyStatic.RaiseEventDataReceived(this,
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

            if (LogicStaticInternal.Instance.MulticamTimelineNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // Replaces any partly decoded values with the failing return code alone.
                rParam = new object[1];
                rParam[0] = rcg;
                LogicStaticInternal.Instance.MulticamTimelineNotifyStatic.RaiseEventDataReceivedError(this,
                                                                             FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                                                                                           LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                    _CDataBufferIn.MachineID,
                                                                                                                                                                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                    _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                    _CDataBufferIn.Ticket),
                                                                                                                           rParam));
            }
            // Returns false on every error path, whether or not an error listener was present.
            return false;
        }
    }
}
