namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    /// <summary>
    /// Multicast packet.
    /// </summary>
    internal interface ILogicMulticastPacket
    {
        /// <summary>
        /// content of the packet
        /// </summary>
        byte[] ByteData { get; set; }
        /// <summary>
        /// from a byte array sent to the client, fills this class
        /// </summary>
        /// <param name="_data">byte data to read from</param>
        void FromBytes (byte[] _data);
        /// <summary>
        /// Returns if the packet concerns a remote client or a netlib client
        /// </summary>
        /// <param name="_InstallGuid">install guid of this remote Installer</param>
        /// <returns>result</returns>
        bool IsFromSameInstall(byte[] _InstallGuid);
        /// <summary>
        /// is a packet valid
        /// </summary>
        bool IsValid { get; }
        /// <summary>
        /// ID of the packet
        /// </summary>
        ushort PacketID { get; set; }
        /// <summary>
        /// Returns bytes to send over net
        /// </summary>
        /// <returns>byte array to send</returns>
        byte[] ToBytes ();
        /// <summary>
        /// human readable string
        /// </summary>
        /// <returns>string</returns>
        string ToString ();
    }
}
