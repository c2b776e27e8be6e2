/*
 * Holds the settings for one remote unit reached through a serial port: its port name, number,
 * name, type, channel count and serial line parameters, the latter kept as strings. Equals
 * compares every one of the nine public fields, so two separately built configs with the same
 * values count as equal.
 */
using System;
using System.IO.Ports;
using RenlaNix;
namespace RemoteProtocol
{
    public class RemoteConfig
    {
        public int Num;
        public string ComPort = "";
        public string Name = "";
        public string Type = "";
        public int NbChannels = 4;
        public string DataBits = "8";
        /// <summary>
        /// Stop bits and parity are stored as enum member names, here "One" and "Odd".
        /// </summary>
        public string StopBits = System.IO.Ports.StopBits.One.ToString();
        public string Parity = System.IO.Ports.Parity.Odd.ToString();
        public string BaudRate = "38400";

        public RemoteConfig() { }
        public override bool Equals(object obj)
        {
            if (obj is RemoteConfig)
            {
                RemoteConfig _tm = (RemoteConfig)obj;
                if (_tm.ComPort == this.ComPort &&
                    _tm.Name == this.Name &&
                    _tm.Type == this.Type &&
                    _tm.Num == this.Num &&
                    _tm.NbChannels == this.NbChannels &&
                    _tm.BaudRate == this.BaudRate &&
                    _tm.DataBits == this.DataBits &&
                    _tm.StopBits == this.StopBits &&
                    _tm.Parity == this.Parity)
                    return true;
                else
                    return false;
            }
            else
            {
                // Any other type falls back to object.Equals, which is reference equality here.
                return base.Equals(obj);
            }
        }
    }
}
