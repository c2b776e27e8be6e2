/*
 * Holds one channel row: the LSM serial number, the channel number and name, the user number, the
 * routing machine number, and optional MS list ID, position, type and unsync values.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class GangedChannelInfos: IDAGangedChannelInfos
    {
        public uint LsmSerialNumber
        {
            get;
            set;
        }

        public byte ChannelNum
        {
            get;
            set;
        }

        public string ChannelName
        {
            get;
            set;
        }

        public byte NumUser
        {
            get;
            set;
        }

        public uint RoutageMachineNum
        {
            get;
            set;
        }

        /// <summary>
        /// The four MS list members are nullable, so a missing value is null and is not read as 0.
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

        public byte? MSUnsync
        {
            get;
            set;
        }
    }
}
