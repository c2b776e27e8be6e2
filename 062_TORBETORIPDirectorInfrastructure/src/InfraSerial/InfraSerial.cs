/*
 * Declares the serial-port contract and its settings. A caller fills InfraSerialSettings, passes
 * it to OpenPort, sends with WriteData and receives incoming bytes as arrays through eOnData.
 * IsDeviceExist and GetDeviceInfo let the caller probe devices before opening one.
 */
#region using
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

#region General
//**************************************************************
//	interface
//**************************************************************
//************************************
//	Interface IInfraSerialPort
//************************************
namespace TORBETOR.IPDirector.Infrastructure.InfraSerial
{
    internal interface IInfraSerialPort
    {
        void ClosePort();
        event IPEvent<IInfraSerialPort, byte[]>.IPEventEventHandler eOnData;
        uint GetDeviceInfo();
        bool IsDeviceExist(InfraSerialType type, int deviceNb);
        bool IsOpen { get; }
        bool OpenPort(InfraSerialSettings settings);
        int WriteData(byte[] data, uint size);
    }
}
#endregion // General

#region SerialPort
//**************************************************************
//	enum
//**************************************************************
//************************************
//	Enum InfraSerialType
//************************************
namespace TORBETOR.IPDirector.Infrastructure.InfraSerial
{
    internal enum InfraSerialType
    {
        FT2232 = 0,     // Devices D2XX
        COM,            // Serial Com
        /// <summary>
        /// ST_USB and ST_SERIE alias FT2232 (0) and COM (1), so either naming selects the same
        /// device kind.
        /// </summary>
        ST_USB = FT2232, ST_SERIE = COM,
    };

    //************************************
    //	Struct InfraSerialSettings
    //************************************
    internal struct InfraSerialSettings
    {
        /// <summary>
        /// As a struct it is passed to OpenPort by value. A default instance holds zeros (FT2232,
        /// port 0, baud rate 0, Parity.None and StopBits.None), so each field needs setting before
        /// the port is opened.
        /// </summary>
        public InfraSerialType SerialType;  // Serial type D2XX or serial.
        public uint PortNb;                 // Port number to use.
        public uint BaudRate;               // Serial comm baud rate.
        public uint DataBits;               // Data bits.
        public System.IO.Ports.Parity Parity;           // Parity bits.
        public System.IO.Ports.StopBits StopBits;         // Stop bits.
    };
}
#endregion // SerialPort
