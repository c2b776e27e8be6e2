/*
 * Settings for one VTR serial connection. Port parameters are kept as strings, defaulting to 8
 * data bits, one stop bit, odd parity and 38400 baud. The recorder serial number and recorder
 * number are stored with them.
 */
using System;
using System.Xml.Serialization;

namespace RemoteProtocol
{
    public class VtrEntryConfig
    {
        public int ID;
        public string ComPort = "";
        public string Name = "";
        public string Description = "";
        public string DataBits = "8";
        /// <summary>
        /// The enum names are stored, giving "One" here and "Odd" below.
        /// </summary>
        public string StopBits = System.IO.Ports.StopBits.One.ToString();
        public string Parity = System.IO.Ports.Parity.Odd.ToString();
        public string BaudRate = "38400";
        public int RecorderSerialNumber;
        public byte RecorderNumber;

        public VtrEntryConfig()
        {
        }

        /// <summary>
        /// Builds the default name from the ID, so ID 3 gives "VTR3".
        /// </summary>
        public VtrEntryConfig(int _ID)
        {
            this.ID = _ID;
            Name = "VTR" + ID;
        }


        /// <summary>
        /// Every field except Description must match for two entries to be equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is VtrEntryConfig)
            {
                VtrEntryConfig otherEntry = (VtrEntryConfig)obj;
                if ((otherEntry.ComPort == this.ComPort) && 
                    (otherEntry.Name == this.Name) &&
                    (otherEntry.ID == this.ID) &&
                    (otherEntry.BaudRate == this.BaudRate) && 
                    (otherEntry.RecorderSerialNumber == this.RecorderSerialNumber) &&
                    (otherEntry.RecorderNumber == this.RecorderNumber) &&
                    (otherEntry.DataBits == this.DataBits) &&
                    (otherEntry.StopBits == this.StopBits) &&
                    (otherEntry.Parity == this.Parity))
                    return true;
                else return false;
            }
            // For null or another type this falls back to reference equality.
            return base.Equals(obj);
        }
    }
}
