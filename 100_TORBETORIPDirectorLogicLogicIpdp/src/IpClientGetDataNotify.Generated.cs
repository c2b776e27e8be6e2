/*
 * Lets code that sends get-data notifications ask subscribers whether they accept a given message,
 * with one channel for each message kind. Each of the thirteen kinds pairs three members around
 * one private IPEventReturn field: a public event whose add and remove accessors forward to that
 * field, a RaiseEventAcceptMsg method that fires it, and an IsSomeoneListeningAcceptMsg method
 * that queries it. Subscribers attach through the events and return a bool, and the raise method
 * folds those returns into one answer. That answer is true when any return passes IsTrue. Payloads
 * are uint item ids, int ids for the Cdm2 encoder, Cdm2 server and OC rec status kinds, or machine
 * mask objects for play and rec info.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Extends the inherited CommandEvent dispatch with the accept-message channels. The fields
    /// hold every subscription, so the event, raise method and listening check for one kind all
    /// work on the same IPEventReturn instance. A new kind must wire all three to the same field.
    /// </summary>
    internal class IpClientGetDataNotifyStatic : CommandEvent<ILogicIpClientGetDataNotify>, ILogicIpClientGetDataNotifyStatic
    {
        #region PUBLIC EVENTS
        /// <summary>
        /// Handlers receive the notifying sender and the machine play mask, and return true to
        /// accept the play info message.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskPlay, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1
        {
            // Subscribing forwards the handler to the backing field's eEvent, which is where
            // RaiseEventAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 finds it. Removing forwards the same
            // way, so a handler stays attached until it is removed through this event.
            add
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Has the same shape as the play info event, but handlers receive a machine rec mask
        /// instead.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskRec, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_REC_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id, and this kind is the only V2 message among these events.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2.eEvent -= value;
            }
        }
        /// <summary>
        /// Handlers get a uint item id for the TC in message and return their accept vote.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_TC_IN_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_TC_IN_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_TC_IN_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id for capacity notifications, and the votes reach
        /// RaiseEventAcceptMsg_CMD_NOTIFY_CAPACITY_V1.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CAPACITY_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id for time line info and is handled the same way as the other uint
        /// channels.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id, and its accessors forward to the ZALNEVEL field like the others.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id for GPI in info and is kept separate from the GPI out channel
        /// below.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1.eEvent -= value;
            }
        }
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Unlike the uint channels, the Cdm2 encoder status payload is a signed int, so raise
        /// calls must pass an int.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, int, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1.eEvent -= value;
            }
        }
        public event IPEventReturn<ILogicIpClientGetDataNotify, int, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Is also int-typed, matching the Cdm2 status channels rather than the uint ones.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, int, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1.eEvent -= value;
            }
        }
        /// <summary>
        /// Carries a uint item id for multicam information status and is distinct from the multicam
        /// config V2 channel.
        /// </summary>
        public event IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>.IPEventEventHandler eAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1
        {
            add
            {
                m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1.eEvent += value;
            }
            remove
            {
                m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1.eEvent -= value;
            }
        }
        #endregion
        #region ACCEPT MESSAGES
        #region VARIABLE
        /// <summary>
        /// Each channel is created once at construction with the constructor argument false, and no
        /// shown code replaces it. Subscriptions made through the events therefore stay on this
        /// same instance unless they are removed.
        /// </summary>
        IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskPlay, bool> m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskPlay, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskRec, bool> m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, ILogicMachineIdMaskRec, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_TC_IN_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        /// <summary>
        /// These are the three int-typed channels, and their generic argument must match the int
        /// used by the matching event and raise method or the code will not compile.
        /// </summary>
        IPEventReturn<ILogicIpClientGetDataNotify, int, bool> m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, int, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, int, bool> m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, int, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, int, bool> m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, int, bool>(false);
        IPEventReturn<ILogicIpClientGetDataNotify, uint, bool> m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 = new IPEventReturn<ILogicIpClientGetDataNotify, uint, bool>(false);
        #endregion
        /// <summary>
        /// Fires every handler on the capacity channel and checks the collected returns with
        /// Exists(IsTrue), which is true as soon as one passes. For example, handler returns of
        /// false, true, false give true, and all false give false.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_CAPACITY_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Uses the same fold as the capacity method, but the id is a signed int to match the Cdm2
        /// encoder channel.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(ILogicIpClientGetDataNotify sender, int _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Takes an int id and applies the same any-handler-accepts rule as the encoder status
        /// method.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(ILogicIpClientGetDataNotify sender, int _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Hands the play mask to the channel's RaiseEvent and returns true when any handler's
        /// return passes IsTrue.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskPlay _data)
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1.RaiseEvent(sender, _data).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Works like the play info method, but with the rec mask and the rec channel.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_REC_V1(ILogicIpClientGetDataNotify sender, ILogicMachineIdMaskRec _data)
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1.RaiseEvent(sender, _data).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Fires the V2 multicam config channel, and any IsTrue return makes the result true.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_TC_IN_V1(ILogicIpClientGetDataNotify sender, uint _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_TC_IN_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Takes an int id for OC rec status and applies the same any-handler-accepts rule as the
        /// other raise methods.
        /// </summary>
        public bool RaiseEventAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(ILogicIpClientGetDataNotify sender, int _sourceItemID)
        {
            return m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1.RaiseEvent(sender, _sourceItemID).ReturnValue.Exists(IsTrue);
        }
        /// <summary>
        /// Asks the capacity channel whether any handler is attached, so a caller can skip building
        /// and raising a capacity message nobody would vote on.
        /// </summary>
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CAPACITY_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_CAPACITY_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1.IsSomeoneListening();
        }
        /// <summary>
        /// Is the listening check for the play info channel and reads directly from its field.
        /// </summary>
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_REC_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_REC_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2()
        {
            return m_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1.IsSomeoneListening();
        }
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_TC_IN_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_TC_IN_V1.IsSomeoneListening();
        }
        /// <summary>
        /// Is the listening check for the OC rec status channel and, like the others, fires
        /// nothing.
        /// </summary>
        public bool IsSomeoneListeningAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1()
        {
            return m_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1.IsSomeoneListening();
        }
        #endregion

    }
}
