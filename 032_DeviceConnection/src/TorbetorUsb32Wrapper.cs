/*
 * Declares P/Invoke entry points into the native TorbetorUsb32.dll, plus endpoint address enums.
 * The entry points cover a device presence check, opening and closing a context handle, blocking
 * transfers, a begin, wait and finish sequence for transfers, and aborting an endpoint.
 */
using System;
using System.Runtime.InteropServices;

namespace DeviceConnection
{
    class TorbetorUsb32Wrapper
    {
        #region USBuA32DLL

        /// <summary>
        /// IN addresses have bit 7 set, as USB input endpoints do, so EP1 is 0x81 = 129. OUT
        /// addresses are the plain endpoint numbers.
        /// </summary>
        public enum IN
        {
            EP1 = 129,
            EP2 = 130,
            EP3 = 131,
            EP4 = 132,
            EP5 = 133,
            EP6 = 134
        }

        public enum OUT
        {
            EP1 = 1,
            EP2 = 2,
            EP3 = 3,
            EP4 = 4,
            EP5 = 5,
            EP6 = 6
        }

        [DllImport("TorbetorUsb32.dll")]
        public static extern int IsUsbDevicePresent(UInt16 VendorID, UInt16 ProductID, UInt32 InstanceNb);

        [DllImport("TorbetorUsb32.dll")]
        public static extern IntPtr InitUsbEx(UInt16 VendorID, UInt16 ProductID, UInt32 InstanceNb);

        [DllImport("TorbetorUsb32.dll")]
        public static extern IntPtr InitUsb();

        [DllImport("TorbetorUsb32.dll")]
        public static extern void CloseUsb(IntPtr Context);

        [DllImport("TorbetorUsb32.dll")]
        public unsafe static extern int UsbXFerDataEx(IntPtr _Context, byte* data, uint* size, UInt32 EPAddr, UInt32 TimeOut);

        [DllImport("TorbetorUsb32.dll")]
        public unsafe static extern int UsbXFerData(IntPtr _Context, byte* data, uint* size, UInt32 EPAddr);

        /// <summary>
        /// Returns a per-transfer handle that is later passed to ExpWaitForXfer and
        /// ExpFinishDataXfer. UsbDeviceConnection treats IntPtr.Zero as failure to start the
        /// transfer.
        /// </summary>
        [DllImport("TorbetorUsb32.dll")]
        public unsafe static extern IntPtr ExpBeginDataXfer(IntPtr _Context, byte* data, uint size, UInt32 EPAddr, UInt32 TimeOut);

        [DllImport("TorbetorUsb32.dll")]
        public static extern int ExpWaitForXfer(IntPtr _Context, IntPtr _TsfContext, UInt32 TimeOut);

        [DllImport("TorbetorUsb32.dll")]
        public unsafe static extern int ExpFinishDataXfer(IntPtr _Context, IntPtr _TsfContext, UInt32* size);

        [DllImport("TorbetorUsb32.dll")]
        public static extern int ExpAbort(IntPtr _Context, UInt32 EPAddr);
        #endregion
    }
}
