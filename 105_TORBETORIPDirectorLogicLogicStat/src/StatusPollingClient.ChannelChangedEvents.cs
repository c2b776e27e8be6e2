/*
 * Turns status changes into queued notifications that are delivered on a separate thread. Each
 * RaiseEvent_ method asks the private factory for a queue element holding this client as sender,
 * the event data and one of the instance's event members. It appends that element to the static
 * queue s_QueueEvent under a lock on that queue, then sets s_ManualResetEventEvent. SendEvent is
 * the consumer loop: it waits on that signal, dequeues elements in arrival order and calls Raise
 * on each, so handlers run on the thread running SendEvent rather than on the caller's. Because
 * the queue and signal are static, every client instance feeds the same queue, and failures on
 * both sides are logged instead of propagated.
 */
using System;
using System.Threading;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{

    /// <summary>
    /// StatusPollingClient
    /// </summary>
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        // public
        // events
        #region delegate and events

        public delegate void DateChangedHandler(TimeCode _NewTC);

        #endregion

        // members

        private static object s_Lock = new object();

        /// <summary>
        /// Static flag, initially true and shared by every instance of this class; nothing in this
        /// part reads it.
        /// </summary>
        internal static bool s_CalculateInfo = true;

        // functions for events

        #region functions for Client  Channel changed events

        // functions launchers of events

        #region Channel changed events

        protected void RaiseEvent_ipDirectorZalneVelChanged_ReturnTrain(ILogicStatusPollingValueMachineDestEventData<IDAIDLSMEx> _evData)
        {
            // Pattern shared by every RaiseEvent_ method below: enqueue under the queue lock, then
            // signal after the lock is released, so a woken consumer does not find the lock still
            // held.
            try
            {
                // The lock stops this Enqueue from interleaving with other producers and with the
                // Dequeue in SendEvent, which locks the same object.
                lock (s_QueueEvent)
                {
                    // The element is built from the event member's value at this moment, together
                    // with this client as sender.
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_ReturnTrain));
                }

                // Wakes SendEvent if it is blocked in WaitOne; if the factory or Enqueue throws,
                // this line is skipped and nothing is signalled.
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller never learns that the notification was
                // dropped.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Same queueing as the ReturnTrain variant, carrying a uint payload in machine-destination
        /// event data.
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_ReturnTC(ILogicStatusPollingValueMachineDestEventData<uint> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_ReturnTC));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Lock, OnAir, IsPGM, IsPRV, IsMixOnOneChannel and LockTimeline all carry a bool payload
        /// and differ only in which event member is queued.
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_Lock(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_Lock));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_OnAir(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_OnAir));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_IsPGM(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_IsPGM));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_IsPRV(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_IsPRV));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_IsMixOnOneChannel(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_IsMixOnOneChannel));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_LockTimeline(ILogicStatusPollingValueMachineDestEventData<bool> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_lockTimeline));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// RollGroup and RollPlayerNum carry a byte; the three roll-number methods after them carry
        /// an int.
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollGroup(ILogicStatusPollingValueMachineDestEventData<byte> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollGroup));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Unlike its neighbours, takes a dedicated roll-mode event data type instead of the
        /// generic machine-destination wrapper.
        /// </summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollModeIsPlaying(ILogicStatusPollingChannelChangedRollModeIsPlayingEventData _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollModeIsPlaying));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_RollPlayerNum(ILogicStatusPollingValueMachineDestEventData<byte> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollPlayerNum));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_RollElemPlNum(ILogicStatusPollingValueMachineDestEventData<int> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollElemPlNum));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_RollNextElemPlNum(ILogicStatusPollingValueMachineDestEventData<int> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollNextElemPlNum));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_ipDirectorZalneVelChanged_RollPaylistNum(ILogicStatusPollingValueMachineDestEventData<int> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_ipDirectorZalneVelChanged_RollPaylistNum));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Channel-value event data with an int payload; from here on the methods queue
        /// channel-level data rather than machine-destination data.
        /// </summary>
        protected void RaiseEvent_vtrPropertyChanged_LockedUserID(ILogicStatusPollingChannelValueEventData<int> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_vtrPropertyChanged_LockedUserID));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Passes the channel object itself as the event data, as does the registered-channels
        /// method below.
        /// </summary>
        protected void RaiseEvent_vtrPropertyChanged_Connected(ILogicEventChannel _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {

                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_vtrPropertyChanged_Connected));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_eRegisteredChannelsChanged(ILogicEventChannel _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_eRegisteredChannelsChanged));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #endregion

        #region CDM events

        /// <summary>
        /// CDM status events use the plain value event data wrapper, with the encoder or server
        /// status object as payload.
        /// </summary>
        protected void RaiseEvent_Cdm2EncoderPropertyChanged_EncStatus(ILogicStatusPollingValueEventData<DACdm2EncStatus> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_Cdm2EncoderPropertyChanged_EncStatus));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        protected void RaiseEvent_Cdm2ServerPropertyChanged_SrvStatus(ILogicStatusPollingValueEventData<DACdm2SrvStatus> _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_Cdm2ServerPropertyChanged_SrvStatus));
                }

                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        #region others

        /// <summary>
        /// The only method that queues a bare uint instead of an event data object; the factory
        /// receives the number directly.
        /// </summary>
        protected void RaiseEvent_MulticamWarningValueChanged(uint _evData)
        {
            try
            {
                lock (s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(FactoryPrivate.Instance.CreateILogicStatusPollingEventDataQueueElement(this, _evData, m_MulticamWarningValueChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion

        // general functions

        #region functions

        protected void SendEvent()
        {
            // Loops until a thread abort ends it, so it has to run on its own thread, since it
            // never returns otherwise.
            try
            {
                while (true)
                {
                    IEventWithDataAndSender ev = null;

                    try
                    {
                        // Waits only when nothing is pending, so elements queued while the
                        // previous batch was being raised are handled without blocking.
                        if (s_QueueEvent.Count == 0)
                        {
                            // Blocks for up to 5000 ms; on timeout the loop finds the queue empty,
                            // resets the signal and waits again, so an idle thread wakes every
                            // five seconds.
                            s_ManualResetEventEvent.WaitOne(5000, true);
                        }

                        // Drains until empty; elements that producers add during the drain are
                        // raised in the same pass.
                        while (s_QueueEvent.Count > 0)
                        {
                            // Only the Dequeue is under the lock; Raise runs after it is released,
                            // so handlers never hold up producers.
                            lock (s_QueueEvent)
                            {
                                ev = s_QueueEvent.Dequeue();
                            }

                            if (ev != null)
                            {
                                // Handlers run one after another on this thread, so a slow handler
                                // delays every later element. If one throws, control jumps to the
                                // logging catch below and the Reset is skipped; the next pass then
                                // finds the remaining elements still queued and continues without
                                // waiting.
                                ev.Raise();
                            }
                        }

                        // reset event
                        s_ManualResetEventEvent.Reset();
                    }
                    catch (ThreadAbortException)
                    {
                        // Leaves the loop on thread abort; the runtime raises the abort again at
                        // the end of this catch, so the outer handler also receives it.
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is logged and the loop starts another pass.
                        InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
                    }
                }
            }
            catch (ThreadAbortException)
            {
                // continue event and close thread
                // nothing to do
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }

        #endregion
    }
}
