/*
 * One remote configuration: name, number, type and channel count, plus serial port settings. The
 * COM port, baud rate, data bits, parity and stop bits are all held as strings.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicRemoteConfig
    {
        ILogicRemoteConfig Clone();
        String BaudRate { get; set; }
        String ComPort { get; set; }
        String DataBits { get; set; }
        Boolean Equals(object obj);
        String Name { get; set; }
        Int32 NbChannels { get; set; }
        Int32 Num { get; set; }
        String Parity { get; set; }
        String StopBits { get; set; }
        String Type { get; set; }
    }
}
