using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    /// <summary>
    /// This interface represent the infotmation sent by server or client to another part of the application.
    /// </summary>
    internal interface IInfraDataBufferIn
    {
        /// <summary>
        /// The source of the data: an application on a machine.
        /// </summary>
        InfraSocketStaticType ApplicationID { get; }
        Byte[] ByteData { get; }
        Byte Commande { get; }
        Byte Famille { get; }
        Boolean HasTimeStamp { get; }
        uint MachineID { get; }
        /// <summary>
        /// Position in ByteData where decoding starts.
        /// </summary>
        Int32 OffsetForDecode { get; }
        uint Ticket { get; }
        IInfraTimeStamp TimeStampValue { get; }
    }
}
