namespace RoutingRemote
{
    /// <summary>
    /// Open data used for serial channel
    /// </summary>
    public class SerialChannelOpenData : TransportOpenData
    {
        private bool _isUsb;
        /// <summary>
        /// Not read by SerialChannel.Open in the code here.
        /// </summary>
        private uint _baudRate;

        /// <summary>
        /// Open data for serial channel
        /// </summary>
        public bool IsUsb
        {
            get
            {
                return _isUsb;
            }
            set
            {
                _isUsb = value;
            }
        }

        /// <summary>
        /// The baud rates for com port serial channels
        /// </summary>
        public uint BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }
    }
}
