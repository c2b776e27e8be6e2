/*
 * Holds one snapshot of a player's status as plain public fields: a handle, a state word, a speed,
 * and the clip, media and current positions.
 */
using System;
using System.Windows.Forms;

using Log.CLog;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;

namespace PlayerControler
{
    public struct MMEPlayerStatus
    {
        public IntPtr Player;
        public UInt64 PlayerState;
        /// <summary>
        /// Each position comes in three forms, Legacy, TOD and User, one for each timecode kind.
        /// </summary>
        public UInt64 ClipIn_Legacy;

        public UInt64 ClipIn_TOD;
        public UInt64 ClipIn_User;
        public UInt64 ClipOut_Legacy;
        public UInt64 ClipOut_TOD;
        public UInt64 ClipOut_User;
        public Double Speed;
        public UInt64 MediaIn_Legacy;
        public UInt64 MediaIn_TOD;
        public UInt64 MediaIn_User;
        public UInt64 MediaOut_Legacy;
        public UInt64 MediaOut_TOD;
        public UInt64 MediaOut_User;
        public UInt64 MediaCurrent_Legacy;
        public UInt64 MediaCurrent_TOD;
        public UInt64 MediaCurrent_User;
        public UInt64 Train_capacity;
        public UInt64 LSMOffsetTc;
    };
}
