/*
 * Connects to a USB device chosen by vendor ID, product ID and instance number, through the native
 * wrapper. Reads use IN endpoint 4 and writes use OUT endpoint 3. Open checks that the device is
 * present, gets a context handle and sends the Init message. Read runs one transfer of up to 1024
 * bytes and queues whatever arrived, and DoSendData runs one write transfer. A read lock and a
 * write lock keep reads and writes apart, while Open and Close take both so they never overlap a
 * transfer. Some Win32 errors after a read close the link, and the base read thread then reopens
 * it.
 */
using CLog = Log.CLog;
using System;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Log.CLog;
using static RenlaNix.CUtilities;

namespace DeviceConnection
{
    public class UsbDeviceConnection : DeviceConnectionBase
    {
        private UInt16 m_VendorID;

        private UInt16 m_ProductID;

        private UInt32 m_InstanceNb;

        /// <summary>
        /// Where both locks are needed, the read lock is taken before the write lock. Taking them
        /// in the other order elsewhere could deadlock against Open and Close.
        /// </summary>
        private object m_LockReadObject = new object();

        private object m_LockWriteObject = new object();

        /// <summary>
        /// IntPtr.Zero means no handle is open. The code treats a handle as valid only when it
        /// casts to a positive int.
        /// </summary>
        private IntPtr m_Context = IntPtr.Zero;

        public UsbDeviceConnection(UInt16 _VendorID, UInt16 _ProductID, UInt32 _InstanceNb)
        {
            try
            {
                m_VendorID = _VendorID;
                m_ProductID = _ProductID;
                m_InstanceNb = _InstanceNb;
                IsUSBConnection = true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Open()
        {
            try
            {
                lock (m_LockReadObject)
                {
                    lock (m_LockWriteObject)
                    {
                        if ((int)m_Context > 0)
                        {
                            // Close locks both objects again while they are already held here.
                            // This works because Monitor locks are reentrant, but Close releases
                            // the handle only when the state is Openned.
                            Close();
                        }

                        int anInitResult;
                        if ((anInitResult = TorbetorUsb32Wrapper.IsUsbDevicePresent(m_VendorID, m_ProductID, m_InstanceNb)) == 1)
                        {
                            m_Context = TorbetorUsb32Wrapper.InitUsbEx(m_VendorID, m_ProductID, m_InstanceNb);
                            if ((int)m_Context > 0)
                            {
                                // Init is sent before the state becomes Openned. This works
                                // because DoSendData checks only m_Context, not the connection
                                // state.
                                Init();
                                SetConnectionState(DeviceConnectionState.Openned);
                            }
                            else
                            {
                                WriteLastError();
                                SetConnectionState(DeviceConnectionState.Closed);
                            }
                        }
                        else
                        {
                            WriteLastError();
                            SetConnectionState(DeviceConnectionState.Closed);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void Init()
        {
            try
            {
                // Sends the same fixed two-byte message as the serial connection, 0x01 0x01, with
                // no sync byte.
                byte[] data = new byte[2];
                data[0] = 0x01;
                data[1] = 0x01;
                DoSendData(data);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override unsafe void Read()
        {
            const UInt32 aTimeOut = 10000;
            IntPtr aTsfContext = IntPtr.Zero;
            try
            {
                int ret;

                lock (m_LockReadObject)
                {
                    if (m_ConnectionState == DeviceConnectionState.Openned)
                    {
                        byte[] data = new byte[1024];
                        ret = TorbetorUsb32Wrapper.IsUsbDevicePresent(m_VendorID, m_ProductID, m_InstanceNb);
                        if (ret == 1)
                        {
                            // size starts at the buffer length and is overwritten by
                            // ExpFinishDataXfer with the number of bytes received.
                            UInt32 size = 1024;
                            fixed (byte* aData = data)
                            {
                                ret = TorbetorUsb32Wrapper.IsUsbDevicePresent(m_VendorID, m_ProductID, m_InstanceNb) == 1 ? 1 : -1;
                                if (ret == 1)
                                {
                                    aTsfContext = TorbetorUsb32Wrapper.ExpBeginDataXfer(m_Context, aData, 1024, (UInt32)TorbetorUsb32Wrapper.IN.EP4, aTimeOut);
                                    if (aTsfContext != IntPtr.Zero)
                                    {
                                        ret = TorbetorUsb32Wrapper.ExpWaitForXfer(m_Context, aTsfContext, 5000);
                                        // The wait result is overwritten, so only the finish
                                        // call's result decides success below. Example: a 12-byte
                                        // reply with finish returning 0 queues a 12-byte array.
                                        ret = TorbetorUsb32Wrapper.ExpFinishDataXfer(m_Context, aTsfContext, &size);
                                    }
                                    else
                                    {
                                        ret = -1;
                                    }
                                }
                            }

                            // When the begin call failed, ret is -1. When the device vanished
                            // between the two checks, ret is also -1. Both
                            // take the error branch.
                            if (ret == 0)
                            {
                                if (size > 0)
                                {
                                    byte[] aReceivedData = new byte[size];
                                    Array.Copy(data, aReceivedData, (int)size);
                                    EnqueueReceivedData(aReceivedData);
                                }
                            }
                            else
                            {
                                int aErrorCode = Marshal.GetLastWin32Error();
                                WriteLastError();
                                // Only these four codes close the link. Any other error is only
                                // logged, the state stays Openned, and the next Read tries again.
                                switch (aErrorCode)
                                {
                                    case 22: // #define ERROR_BAD_COMMAND                22L
                                    case 1167: // #define ERROR_DEVICE_NOT_CONNECTED       1167L 
                                    case 31: // #define ERROR_GEN_FAILURE                31L
                                    case 995: // #define ERROR_OPERATION_ABORTED          995L 
                                        {
                                            Close();
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // If the device is not present, the link is closed. The base read
                            // thread then calls Open every 5 seconds until it reappears.
                            Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override unsafe void DoSendData(byte[] _Data)
        {
            int ret;
            IntPtr aTsfContext = IntPtr.Zero;
            try
            {
                lock (m_LockWriteObject)
                {
                    // With no handle or no device present, the data is dropped without any report
                    // reaching the SendData caller.
                    if ((int)m_Context > 0)
                    {
                        UInt32 aSize = (UInt32) _Data.Length;

                        ret = TorbetorUsb32Wrapper.IsUsbDevicePresent(m_VendorID, m_ProductID, m_InstanceNb);
                        if (ret == 1)
                        {
                            fixed (byte* aData =_Data)
                            {
                                #region Async transfers to activate 'Non Blocking' mode
                                aTsfContext = TorbetorUsb32Wrapper.ExpBeginDataXfer(m_Context, aData, (UInt32)_Data.Length, (UInt32)TorbetorUsb32Wrapper.OUT.EP3, 10000);
                                if (aTsfContext != IntPtr.Zero)
                                {
                                    ret = TorbetorUsb32Wrapper.ExpWaitForXfer(m_Context, aTsfContext, 5000);
                                    // The finish result and the final size are not checked after
                                    // the write.
                                    ret = TorbetorUsb32Wrapper.ExpFinishDataXfer(m_Context, aTsfContext, &aSize);
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        protected override void Close()
        {
            try
            {
                // Close does nothing unless the state is Openned. When it does act, the two
                // 1-second sleeps hold the calling thread about two seconds in all.
                if (m_ConnectionState == DeviceConnectionState.Openned)
                {
                    System.Threading.Thread.Sleep(1000);

                    lock (m_LockReadObject)
                    {
                        lock (m_LockWriteObject)
                        {
                            if ((int)m_Context > 0)
                            {
                                // Pending transfers on both endpoints are aborted before the
                                // context is released.
                                TorbetorUsb32Wrapper.ExpAbort(m_Context, (UInt32)TorbetorUsb32Wrapper.IN.EP4);
                                TorbetorUsb32Wrapper.ExpAbort(m_Context, (UInt32)TorbetorUsb32Wrapper.OUT.EP3);
                                TorbetorUsb32Wrapper.CloseUsb(m_Context);
                            }
                            m_Context = IntPtr.Zero;

                            SetConnectionState(DeviceConnectionState.Closed);
                        }
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void WriteLastError()
        {
            try
            {
                int anError = Marshal.GetLastWin32Error();
                // The error code is wrapped in a Win32Exception only to get its message text,
                // which is then logged as an ordinary entry.
                Exception e = new Win32Exception(anError);
                CLog.Log.AddLog(m_LogType, e.ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
