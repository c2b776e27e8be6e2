/*
 * Wraps a native port library behind two interfaces: its own OnData event, and the
 * IInfraSerialPort members, which cast their types and settings and forward to the same methods.
 * OpenPort copies the settings into an unmanaged block, registers DataPresent as the native
 * callback and keeps the context pointer that ExpOpenPort returns. ClosePort and WriteData pass
 * that context back. Each callback copies the unmanaged bytes into a new array and raises OnData,
 * whose handler added in the constructor also raises eOnData.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using GALNETO;

using System.IO.Ports;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraSerial;

namespace ZenviTro
{
    /// <summary>
    /// Managed port settings; OpenPort copies each field into the native structure and casts the
    /// enums to uint.
    /// </summary>
    public struct ZenviTroSettings
    {
        public SerialType SerialType;
        public uint PortNb;
        public uint BaudRate;
        public uint DataBits;
        public Parity Parity;
        public StopBits StopBits;
    }

    /// <summary>
    /// The serial or D2XX (FT2232) port, for both generations: the layered IInfraSerialPort (062) as well.
    /// </summary>
    public class ZenviTroPort : IInfraSerialPort
    {
        public delegate void OnDataDelegate(byte[] data);
        public delegate void DelegateDataPresent(IntPtr data, uint size, IntPtr pContext1);
        /// <summary>
        /// Add and remove are synchronized on the instance, so handler changes made from several
        /// threads are not lost.
        /// </summary>
        public event OnDataDelegate OnData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _onData += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _onData -= value; }
        }

        public ZenviTroPort()
        {
            _dataPresent = new DelegateDataPresent(DataPresent);
            // Forwards every OnData payload to eOnData, so subscribers of either interface get the
            // same array.
            _onData += _data => m_eOnData.RaiseEvent(this, _data);
        }

        #region IInfraSerialPort
        // The layered names (062) of the same port; types and settings share their values.
        private readonly IPEvent<IInfraSerialPort, byte[]> m_eOnData = new IPEvent<IInfraSerialPort, byte[]>(false);

        event IPEvent<IInfraSerialPort, byte[]>.IPEventEventHandler IInfraSerialPort.eOnData
        {
            add { m_eOnData.eEvent += value; }
            remove { m_eOnData.eEvent -= value; }
        }

        bool IInfraSerialPort.IsDeviceExist(InfraSerialType type, int deviceNb)
        {
            return IsDeviceExist((SerialType)type, deviceNb);
        }

        bool IInfraSerialPort.OpenPort(InfraSerialSettings settings)
        {
            return OpenPort(new ZenviTroSettings { SerialType = (SerialType)settings.SerialType, PortNb = settings.PortNb, BaudRate = settings.BaudRate, DataBits = settings.DataBits, Parity = settings.Parity, StopBits = settings.StopBits });
        }
        #endregion
        public bool IsOpen { get { return m_isOpen; } }

        public bool IsDeviceExist(SerialType type, int deviceNb)
        {
            string[] sPortNames = System.IO.Ports.SerialPort.GetPortNames();

            switch (type)
            {
                case SerialType.COM:
                    for (int i = 0; i < sPortNames.Length; i++)
                    {
                        // Only an exact name matches: deviceNb 3 matches "COM3" and nothing else.
                        // The port list is read before the switch, even for FT2232.
                        if (sPortNames[i] == "COM" + deviceNb)
                            return true;
                    }
                    return false;

                case SerialType.FT2232:
                    // For FT2232 the device number is ignored and only presence is reported.
                    return GalnetoWrapper.ExpIsGalnetoPresent();
                default:
                    return false;
            }
        }

        public uint GetDeviceInfo()
        {
            return ExpGetDevicesInfo();
        }

        public bool OpenPort(ZenviTroSettings settings)
        {
            try
            {
                GestDevice gestDevice = new GestDevice();

                gestDevice.BaudRate = settings.BaudRate;
                gestDevice.ByteSize = settings.DataBits;
                gestDevice.DataPresent = _dataPresent;
                gestDevice.Parity = (uint)settings.Parity;
                gestDevice.PortNb = settings.PortNb;
                gestDevice.SerialType = (uint)settings.SerialType;
                gestDevice.StopBits = (uint)settings.StopBits;

                // The settings, including the callback delegate, are marshalled into unmanaged
                // memory that is freed right after ExpOpenPort returns.
                IntPtr p_priv = Marshal.AllocHGlobal(Marshal.SizeOf(gestDevice));
                Marshal.StructureToPtr(gestDevice, p_priv, true);
                _pContext = ExpOpenPort(p_priv);
                if (p_priv != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(p_priv);
                    // IsOpen is set only when ExpOpenPort returned a non-null context.
                    m_isOpen = !_pContext.Equals(IntPtr.Zero);
                }

                // A zero context means the native open failed. An exception from allocation,
                // marshalling or the call also returns false.
                return !_pContext.Equals(IntPtr.Zero);
            }
            catch (Exception)
            {
                return false; ;
            }
        }

        public void ClosePort()
        {
            // IsOpen is cleared before the native close, and the context field keeps its old
            // value.
            m_isOpen = false;
            ExpClosePort(_pContext);
        }

        public int WriteData(byte[] data, uint size)
        {
            // Returns the native result unchanged; size is passed on its own, apart from the array
            // length.
            return ExpWriteData(data, size, _pContext);
        }


        private void DataPresent(IntPtr data, uint size, IntPtr pContext1)
        {
            // Runs on whatever thread the native code calls from. The copy gives handlers a
            // managed array that stays valid after the callback returns; for example, size 8
            // yields an 8-byte array.
            var sData = new byte[size];
            Marshal.Copy(data, sData, 0, (int)size);
            // Reads the field once into a local, so the test and the call see the same delegate.
            var handler = _onData;
            if (handler != null)
                handler(sData);
        }


        #region private groups

        #region private const

        private const int SerialMaskOffset = 0x10;

        private const int Ft2232MaskOffset = 0x0;

        #endregion private const

        #region private structures

        private struct GestDevice
        {
            public uint SerialType;
            public uint PortNb;
            public uint BaudRate;
            public uint ByteSize;
            public uint Parity;
            public uint StopBits;
            /// <summary>
            /// Marshalled as a function pointer, which the native side calls with incoming data.
            /// </summary>
            public DelegateDataPresent DataPresent;
            /// <summary>
            /// OpenPort leaves this zero.
            /// </summary>
            public IntPtr CallbackContext1;
        }

        #endregion private structures

        #region private variable

        private OnDataDelegate _onData;

        private bool m_isOpen;

        /// <summary>
        /// Native context from ExpOpenPort, passed to every close and write call.
        /// </summary>
        private IntPtr _pContext;

        #endregion private variable

        /// <summary>
        /// Held in a field so the delegate given to native code stays reachable for the object's
        /// lifetime and is not collected.
        /// </summary>
        private DelegateDataPresent _dataPresent;

        #region private function

        #region DLL imports

        [DllImport("ZenviTro32.dll")]
        private static extern IntPtr ExpOpenPort(IntPtr pGestDevice);

        [DllImport("ZenviTro32.dll")]
        private static extern IntPtr ExpClosePort(IntPtr pContext);

        [DllImport("ZenviTro32.dll")]
        private static extern int ExpWriteData(byte[] data, uint size, IntPtr pContext);

        [DllImport("ZenviTro32.dll")]
        private static extern uint ExpGetDevicesInfo();
        #endregion DLL imports

        #endregion private function

        #endregion private groups
    }
}
