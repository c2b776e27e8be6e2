/*
 * Holds one VTR connection entry: port, name, description, ID, serial-line settings kept as
 * strings, and the recorder serial number and number. The constructors set defaults, and the ID
 * constructor also derives a name. Equals and Clone compare and copy the fields.
 */
using System.IO.Ports;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class VtrEntryConfig: ILogicVtrEntryConfig
    {
        #region Properties

        public string ComPort { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int ID { get; set; }
        public string DataBits { get; set; }
        public string StopBits { get; set; }
        public string Parity { get; set; }
        public string BaudRate { get; set; }
        public int RecorderSerialNumber { get; set; }
        public byte RecorderNumber { get; set; }

        #endregion

        #region Constructors

        public VtrEntryConfig()
        {
            ComPort = "";
            Name = "";
            Description = "";
            ID = 0;
            DataBits = "8";
            // Serial defaults are stored as strings, with StopBits and Parity holding the
            // System.IO.Ports enum names 'One' and 'Odd'.
            StopBits = System.IO.Ports.StopBits.One.ToString();
            Parity = System.IO.Ports.Parity.Odd.ToString();
            BaudRate = "38400";
            RecorderSerialNumber = 0;
            RecorderNumber = 0;
        }
        
        public VtrEntryConfig(int _ID) : this()
        {
            ID = _ID;
            // Example: new VtrEntryConfig(2) gets ID 2 and the name 'VTR2'.
            Name = "VTR" + ID;
        }



        #endregion

        #region Public Methods

        /// <summary>
        /// Compares every property except Description, so two entries that differ only there are
        /// equal. VtrEngineConfig.Equals reaches this method through List.Contains. Any argument
        /// that is not a VtrEntryConfig falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is VtrEntryConfig)
            {
                VtrEntryConfig other = (VtrEntryConfig)obj;
                if (other.ComPort == ComPort && other.Name == Name && other.ID == ID && other.BaudRate == BaudRate && other.RecorderSerialNumber == RecorderSerialNumber && other.RecorderNumber == RecorderNumber && other.DataBits ==  DataBits && other.StopBits == StopBits && other.Parity == Parity)
                {
                    return true;
                }
                return false;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns></returns>
        public ILogicVtrEntryConfig Clone()
        {
            // The clone comes from the factory and receives all ten properties; the strings are
            // immutable, so sharing them does not link the two entries.
            ILogicVtrEntryConfig clone = LogicFactory.Instance.CreateILogicVtrEntryConfig("LogicRemoteProtocol");
            clone.ComPort = ComPort;
            clone.Name = Name;
            clone.DataBits = DataBits;
            clone.StopBits = StopBits;
            clone.Parity = Parity;
            clone.BaudRate = BaudRate;
            clone.Description = Description;
            clone.ID = ID;
            clone.RecorderSerialNumber = RecorderSerialNumber;
            clone.RecorderNumber = RecorderNumber;
            return clone;
        }

        #endregion
    }
}
