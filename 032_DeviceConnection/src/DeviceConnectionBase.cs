/*
 * Runs a device link on three worker threads, with two queues. Subclasses push incoming frames
 * through EnqueueReceivedData, and one thread passes each frame to the DataReceived subscribers.
 * SendData queues outgoing bytes, and a second thread passes them one at a time to the subclass's
 * DoSendData. A third thread keeps the link up: it calls Read while the state is Openned, and
 * otherwise calls Open, retrying every 5 seconds. All three threads start inside this constructor,
 * so the read thread may call the subclass's Open before the subclass constructor has finished.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Threading;

using Log.CLog;
using static RenlaNix.CUtilities;

namespace DeviceConnection
{
    public abstract class DeviceConnectionBase
    {
        #region Delegate declaration and Events

        public delegate void DataReceivedHandler(byte[] _Data);

        private event DataReceivedHandler eDataReceived;

        public event DataReceivedHandler DataReceived
        {
            add
            {
                // Only a handler equal to the whole current invocation list is skipped. With two
                // or more subscribers, adding one of them again still adds it a second time.
                if (eDataReceived != value)
                {
                    eDataReceived += value;
                }
            }
            remove
            {
                eDataReceived -= value;
            }
        }

        private void LaunchDataReceivedEvent(byte[] _Data)
        {
            try
            {
                if (eDataReceived != null)
                {
                    eDataReceived(_Data);
                }
            }
            catch (Exception e)
            {
                // A subscriber that throws is logged here, and any subscribers after it in the
                // invocation list are not called for this frame.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public delegate void ConnectionStateChangedHandler(DeviceConnectionState _NewState);

        private event ConnectionStateChangedHandler eConnectionStateChanged;

        public event ConnectionStateChangedHandler ConnectionStateChanged
        {
            add
            {
                if (eConnectionStateChanged != value)
                {
                    eConnectionStateChanged += value;
                }
            }
            remove
            {
                eConnectionStateChanged -= value;
            }
        }

        private void LaunchConnectionStateChangedEvent(DeviceConnectionState _NewState)
        {
            try
            {
                if (eConnectionStateChanged != null)
                {
                    eConnectionStateChanged(_NewState);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        /// <summary>
        /// Log category passed to every log call in this class and its subclasses; subclasses can
        /// read and change it.
        /// </summary>
        protected int m_LogType = 174;

        /// <summary>
        /// Frames waiting to be raised as DataReceived. The queue is also the lock object for every
        /// access under lock.
        /// </summary>
        private Queue<byte[]> m_ReceivedData = new Queue<byte[]>();

        /// <summary>
        /// Set by EnqueueReceivedData. The receive thread waits on it and resets it only while its
        /// queue is empty.
        /// </summary>
        private ManualResetEvent m_MREReceivedData = new ManualResetEvent(false);

        private Queue<byte[]> m_SentData = new Queue<byte[]>();

        private ManualResetEvent m_MRESentData = new ManualResetEvent(false);

        private Thread m_ThreadDequeueReceivedData;

        private Thread m_ThreadDequeueSentData;

        private Thread m_ThreadReadOnLine;

        public enum DeviceConnectionState
        {
            Closed = 0,
            /// <summary>
            /// DEVICE_CONNECTION_STATE_DOWN has the same value as Closed, so the two names compare
            /// equal.
            /// </summary>
            Openned
            , DEVICE_CONNECTION_STATE_DOWN = Closed
        }

        protected DeviceConnectionState m_ConnectionState = DeviceConnectionState.Closed;

        public DeviceConnectionState ConnectionState
        {
            get { return m_ConnectionState; }
        }

        private bool m_IsUSBConnection = true;

        public bool IsUSBConnection
        {
            get { return m_IsUSBConnection; }
            set { m_IsUSBConnection = value; }
        }

        public DeviceConnectionBase()
        {
            try
            {
                #region Start Thread which is in charge of dequeue received data
                // Each worker thread is created with a maximum stack size of 10240 bytes.
                m_ThreadDequeueReceivedData = new Thread(DequeueReceivedData, 10240);
                m_ThreadDequeueReceivedData.Name = "DeviceConnectionBase - DequeueReceivedData";
                m_ThreadDequeueReceivedData.Start();
                #endregion

                #region Start Thread which is in charge of dequeue sent data
                m_ThreadDequeueSentData = new Thread(DequeueSentData, 10240);
                m_ThreadDequeueSentData.Name = "DeviceConnectionBase - DequeueSentData";
                m_ThreadDequeueSentData.Start();
                #endregion

                #region Start Thread which is in charge of reading
                m_ThreadReadOnLine = new Thread(DoReadOnLine, 10240);
                m_ThreadReadOnLine.Name = "DeviceConnectionBase - Read";
                m_ThreadReadOnLine.Start();
                #endregion
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        #region Received, Send, DoReadOnLine, SendData, process Dequeue
        protected void EnqueueReceivedData(byte[] _Data)
        {
            try
            {
                lock (m_ReceivedData)
                {
                    m_ReceivedData.Enqueue(_Data);
                }

                // Set is called after the item is already in the queue, so a woken consumer always
                // finds it.
                m_MREReceivedData.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void DequeueReceivedData()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // Each pass handles at most one item, and the thread waits only when the
                        // queue is empty. If a Set is cleared by the Reset below, its item is
                        // still queued and is picked up on the next pass without waiting.
                        if (m_ReceivedData.Count == 0)
                        {
                            m_MREReceivedData.WaitOne();
                            m_MREReceivedData.Reset();
                        }

                        byte[] aData = null;
                        lock (m_ReceivedData)
                        {
                            // The unlocked Count check above can be stale, so emptiness is checked
                            // again under the lock before Dequeue.
                            if (m_ReceivedData.Count > 0)
                            {
                                aData = m_ReceivedData.Dequeue();
                            }
                        }

                        if (aData != null)
                        {
                            // Subscribers run on this thread, one call per frame, in the order the
                            // frames were enqueued.
                            LaunchDataReceivedEvent(aData);
                        }
                    }
                    catch (System.Threading.ThreadAbortException)    // do not log this, exit from the thread trough Exception.
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        // Any exception other than ThreadAbortException is logged, and the loop
                        // goes on to the next item.
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) // do not log this, exit from the thread trough Exception.
            {
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Returns as soon as the bytes are queued. The actual write happens later on the send
        /// thread, in the order SendData was called.
        /// </summary>
        public void SendData(byte[] _Data)
        {
            try
            {
                lock (m_SentData)
                {
                    m_SentData.Enqueue(_Data);
                }

                m_MRESentData.Set();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void DequeueSentData()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_SentData.Count == 0)
                        {
                            m_MRESentData.WaitOne();
                            m_MRESentData.Reset();
                        }

                        byte[] aData = null;
                        lock (m_SentData)
                        {
                            if (m_SentData.Count > 0)
                            {
                                aData = m_SentData.Dequeue();
                            }
                        }

                        if (aData != null)
                        {
                            // DoSendData is called only from this thread, so writes queued through
                            // SendData never overlap one another.
                            DoSendData(aData);
                        }
                    }
                    catch (System.Threading.ThreadAbortException)    // do not log this, exit from the thread trough Exception.
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) // do not log this, exit from the thread trough Exception.
            {
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void DoReadOnLine()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        if (m_ConnectionState == DeviceConnectionState.Openned)
                        {
                            // Read is called back to back with no pause here, so any delay between
                            // reads must come from the subclass's Read.
                            Read();
                        }
                        else
                        {
                            if (m_ConnectionState != DeviceConnectionState.Openned)
                            {
                                Open();
                            }

                            if (m_ConnectionState != DeviceConnectionState.Openned)
                            {
                                // After a failed Open, the thread waits 5 seconds before trying
                                // again.
                                System.Threading.Thread.Sleep(5000);
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)    // do not log this, exit from the thread trough Exception.
                    {
                        break;
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                        // The 100 ms pause keeps a call that fails every time from spinning the
                        // loop.
                        Thread.Sleep(100);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException) // do not log this, exit from the thread trough Exception.
            {
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion

        #region Dispose
        public void Dispose()
        {
            try
            {
                // The threads are handed to CUtil.StopThread before Close is called, and the two
                // wait handles are closed last.
                CUtil.StopThread(m_ThreadDequeueReceivedData);
                m_ThreadDequeueReceivedData = null;

                CUtil.StopThread(m_ThreadDequeueSentData);
                m_ThreadDequeueSentData = null;

                CUtil.StopThread(m_ThreadReadOnLine);
                m_ThreadReadOnLine = null;

                Close();

                m_MREReceivedData.Close();
                m_MRESentData.Close();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion

        protected abstract void DoSendData(byte[] _Data);

        /// <summary>
        /// The event fires only on a real change, so setting Closed twice in a row raises
        /// ConnectionStateChanged once.
        /// </summary>
        protected void SetConnectionState(DeviceConnectionState _State)
        {
            try
            {
                if (m_ConnectionState != _State)
                {
                    m_ConnectionState = _State;

                    LaunchConnectionStateChangedEvent(m_ConnectionState);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected abstract void Open();

        protected abstract void Read();

        protected abstract void Close();
    }
}
