/*
 * Settable configuration for one remote entry: Name, Type and Num, NbChannels, and the ComPort,
 * BaudRate, DataBits, Parity and StopBits settings. BaudRate, DataBits and StopBits are strings
 * rather than numbers, so any numeric use needs parsing first.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlRemoteConfig
    {
        String   BaudRate { get; set; }

        String   ComPort { get; set; }

        String   DataBits { get; set; }

        String   Name { get; set; }

        int      NbChannels { get; set; }

        int      Num { get; set; }
        
        String   Parity { get; set; }

        String   StopBits { get; set; }
        
        String   Type { get; set; }
    }
}
