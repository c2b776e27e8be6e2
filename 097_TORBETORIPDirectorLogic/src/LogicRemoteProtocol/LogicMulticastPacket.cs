/*
 * Byte-backed enumerations for the remote protocol: the kind of version sent, the software a
 * message refers to, and whether a multicast packet arrived with a good CRC.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    #region Enumerations

    internal enum SendVersionTypes : byte
    {
        Package = 1,
        RemoteInstaller = 2,
    }

    /// <summary>
    /// Every value is set explicitly, so reordering the members does not renumber them; 11 is not
    /// used in this copy.
    /// </summary>
    internal enum SoftwareType : byte
    {
        IPDRouting = 0,
        SynchroDB = 1,
        IPDirector = 2,
        IPScheduler = 3,
        VTREngine = 4,
        RemoteInstaller = 5,
        Cdm2Encoder = 6,
        IpDrive = 7,
        IpAPI = 8,
        EasySetupConfigurator = 9,
        UserManager = 10,
        // every application of a client mode (RemoteClient.StartAllApplication); 11 is DBActiveX in RemoteProtocol's copy
        AllRoutage = 12, AllIPDrive = 13, AllIpAPI = 14
    }

    /// <summary>
    ///  Receiving status
    /// </summary>
    internal enum MulticastPacketReceiveStatus
    {
        /// <summary>
        /// First member, so it has the value 0 and is the default of an unset status.
        /// </summary>
        NotReceived,
        BadCRC,
        Received
    }

    #endregion
}
