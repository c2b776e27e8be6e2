/*
 * Holds one channel: its LSM serial number and name, optional MS list and fill-key ID, position
 * and type, live-train player serial number and camera, an unsync byte and a mode. Every member is
 * a public auto-property with no logic.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ChannelInfos : IDAChannelInfos
    {
        public UInt32 LsmSerialNum
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The list and fill-key members are nullable, so a missing value is null and stays
        /// separate from ID 0.
        /// </summary>
        public Int32? MSListID
        {
            get;
            set;
        }

        public byte? MSListPos
        {
            get;
            set;
        }

        public byte? MSListType
        {
            get;
            set; 
        }

        public Int32? FillKeyID
        {
            get;
            set;
        }

        public byte? FillKeyPos
        {
            get;
            set;
        }

        public byte? FillKeyType
        {
            get;
            set;
        }

        public UInt32? PlayerLiveTrainLsmSN
        {
            get;
            set;
        }

        public string PlayerLiveTrainCamera
        {
            get;
            set;
        }

        public byte? MSUnsync
        {
            get;
            set;
        }

        /// <summary>
        /// This is a nullable enum, so null means no mode was supplied and does not stand for the
        /// enum's default member.
        /// </summary>
        public CIPRemoteConstants.Mode? Mode
        {
            get;
            set;
        }
    }
}
