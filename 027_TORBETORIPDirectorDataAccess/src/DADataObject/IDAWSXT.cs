/*
 * Describes an XT machine record as mutable properties: identity, mode and machine type, two
 * network addresses and ports with login details, SDTI network settings, and video and audio
 * values using the codec manager types.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSXT
    {
        // Proprietes de la classe

        

        Int32 ID{ get; set;}
        Guid Guid{ get; set;}
        CIPRemoteConstants.Mode Mode{ get; set;}
        String Name{ get; set;}
        Int32 SerialNumber{ get; set;}
        Int32 NumUser{ get; set;}
        Int32 RoutageMachine{ get; set;}
        CIPRemoteConstants.TypeMachine TypeMachine{ get; set;}
        /// <summary>
        /// IPAddress and Port pair with IPAddress2 and Port2, giving the record two network
        /// endpoints.
        /// </summary>
        String IPAddress { get; set; }
        String IPAddress2{ get; set;}
        Int32 Port{ get; set;}
        Int32 Port2{ get; set;}
        String User{ get; set;}
        String Password{ get; set;}
        DateTime CreationDate { get; set; }
        DateTime DateLastUpdate { get; set; }
        Boolean Default{ get; set;}
        String NetworkName { get; set;}
        /// <summary>
        /// The SDTI settings group type, speed, machine number and network ID, plus the
        /// AccessOnlyViaSDTI flag.
        /// </summary>
        CIPRemoteConstants.TypeSDTI TypeSDTI { get; set;}
        CIPRemoteConstants.SpeedSDTI SpeedSDTI { get; set;}
        Boolean AccessOnlyViaSDTI { get; set;}
        Int32 NumMachineSDTI { get; set;}
        Int32 SDTINetworkID { get; set; }
        /// <summary>
        /// VideoFormat, VideoCodec and AudioType use types from DACodecManager, while VideoBitrate
        /// is plain text.
        /// </summary>
        DAIpDirectorVideoFormat VideoFormat { get; set; }
        DAIpDirectorVideoCodec VideoCodec { get; set; }
        String VideoBitrate { get; set; }
        DAIpDirectorAudioType AudioType { get; set; }
        Int32 RecNumber { get; set;}
        Int32 PlayerNumber { get; set;}
    }
}
