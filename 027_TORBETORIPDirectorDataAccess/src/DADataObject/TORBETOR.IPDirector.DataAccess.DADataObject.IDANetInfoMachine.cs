/*
 * A read-only network description of one machine. It covers numbering, two notification bitmaps,
 * type enums, state bytes, two address-and-port pairs, and credentials, each held in a data
 * holder.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANetInfoMachine : IDADataObjectBase<IDANetInfoMachine>, ICloneable, IComparable, IEquatable<IDANetInfoMachine>, IComparable<IDANetInfoMachine> {
        
        DataPrimitif<int> NumMulticam {
            get;
        }
        
        /// <summary>
        /// Both bitmap fields are stored as uint, so each holds exactly 32 bits.
        /// </summary>
        DataPrimitif<uint> BitmapMachToNotifyClip {
            get;
        }
        
        DataPrimitif<uint> BitmapMachToNotifyCue {
            get;
        }
        
        DataPrimitif<string> Name {
            get;
        }
        
        DataPrimitif<byte> NumSDTI {
            get;
        }
        
        DataPrimitif<byte> NumUser {
            get;
        }
        
        DataPrimitif<byte> NumUserXFile {
            get;
        }
        
        /// <summary>
        /// TypeMachine and TypeSDTI pair their enums with byte, like the other DataEnum members in
        /// this folder.
        /// </summary>
        DataEnum<CIPRemoteConstants.TypeMachine, byte> TypeMachine {
            get;
        }
        
        DataEnum<CIPRemoteConstants.TypeSDTI, byte> TypeSDTI {
            get;
        }
        
        DataPrimitif<byte> EditClipByNetwork {
            get;
        }
        
        DataPrimitif<byte> EtatMachine {
            get;
        }
        
        /// <summary>
        /// Addresses are typed as string and ports as int. Nothing in this contract limits them to
        /// valid address text or to the 0 to 65535 port range.
        /// </summary>
        DataPrimitif<string> IpAddress {
            get;
        }
        
        DataPrimitif<string> IpAddress2 {
            get;
        }
        
        DataPrimitif<int> Port {
            get;
        }
        
        DataPrimitif<int> Port2 {
            get;
        }
        
        DataPrimitif<string> User {
            get;
        }
        
        DataPrimitif<string> Pass {
            get;
        }
    }
}
