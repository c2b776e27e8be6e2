/*
 * Holds playlist element data that can be changed: optional video and audio BorneIn and BorneOut
 * values, an optional UInt16 position, and the BorneOut type.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class PlayListElementInfo : IDAPlayListElementInfo
    {
        public uint? VideoBorneIn
        {
            get;
            set;
        }

        public uint? AudioBorneIn
        {
            get;
            set;
        }

        public uint? VideoBorneOut
        {
            get;
            set;
        }

        public uint? AudioBorneOut
        {
            get;
            set;
        }

        public UInt16? Position
        {
            get;
            set;
        }

        /// <summary>
        /// TypeBorneOut is the only member that is not nullable, so it reads as the enum's zero
        /// value when unset.
        /// </summary>
        public CIPRemoteConstants.ElemPlsTypeBorneOut TypeBorneOut
        {
            get;
            set;
        }
    }
}
