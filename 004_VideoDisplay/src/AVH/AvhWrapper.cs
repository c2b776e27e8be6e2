/*
 * Exposes the native AVHStream library to managed code through P/Invoke declarations, two
 * marshaling wrappers and helpers for the audio channel selector. Status and audio configuration
 * cross the boundary as pointers to unmanaged buffers. Each wrapper allocates a buffer sized from
 * the managed struct layout, copies data in or out around the native call, and frees the buffer
 * afterwards. The helpers pack and unpack left and right channel numbers in the low byte of
 * SelectOut, and test single bits of the AES presence mask.
 */
using System;
using System.Runtime.InteropServices;


namespace AVH
{
    /// <summary>
    /// Class AvhWrapper : wrapper of AVHStream.dll library
    /// </summary>
    public class AvhWrapper
    {
        #region Structures and enumerations


        /// <summary>
        ///  Structure for peak meter informations
        /// </summary>
        public struct AVH_STATE
        {
            [MarshalAs(UnmanagedType.Bool)]
            public bool bPvid;
            [MarshalAs(UnmanagedType.U4)]
            public uint Standard;
            [MarshalAs(UnmanagedType.U4)]
            public uint AESPresence;
            /// <summary>
            /// Marshaled inline as exactly eight 16-bit values, which also fixes Marshal.SizeOf for
            /// the buffer allocated in ExpGetAvhStatus.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U2)]
            public ushort[] AudioPeak;
        };

        /// <summary>
        ///  Structue for Audio configuration
        /// </summary>
        public struct AUDIO_CONF
        {
            [MarshalAs(UnmanagedType.I4)]
            public int AudioGain;
            [MarshalAs(UnmanagedType.U4)]
            public uint SelectOut;
        };
        #endregion

        #region Constants
        /// <summary>
        /// Format codes passed as the last argument of ExpGrabThumbnail.
        /// </summary>
        public const byte JPG = 0;
        public const byte BMP = 1;
        public const byte TGA = 2;
        #endregion

        #region Exported functions from AVHStream.dll


        [DllImport("AVHStream")]
        public static extern int ExpInitAll(IntPtr hWnd);

        [DllImport("AVHStream")]
        public static extern int ExpStartStreaming();

        [DllImport("AVHStream")]
        public static extern int ExpStopStreaming();

        [DllImport("AVHStream")]
        public static extern int ExpClose();


        [DllImport("AVHStream")]
        public static extern int ExpRefresh();


        /// <summary>
        /// Private, so callers use the out-parameter overload below, which manages the unmanaged
        /// buffer.
        /// </summary>
        [DllImport("AVHStream")]
        private static extern int ExpGetAvhStatus(IntPtr pAvhState);

        [DllImport("AVHStream")]
        private static extern int ExpSetAudioConf(IntPtr pAudioConf);

        [DllImport("AVHStream")]
        public static extern bool ExpIsAvhPresent();

        [DllImport("AVHStream")]
        public static extern bool ExpIsInitialized();

        [DllImport("AVHStream")]
        public static extern bool ExpIsStreaming();

        [DllImport("AVHStream")]
        public static extern bool ExpGrabThumbnail(uint Height, uint Width, string PathName, byte Format);

        [DllImport("AVHStream")]
        public static extern bool ExpSetNewWindow(IntPtr hWnd);

        [DllImport("AVHStream")]
        public static extern int ExpInitAllWithLog(System.IntPtr hWnd, string _LogFile);

        #endregion

        #region Wrapper methodes
        /// <summary>
        /// ExpGetAvhStatus : wrapper methode of ExpGetAvhStatus from AVHWrapper.h
        /// </summary>
        public static int ExpGetAvhStatus(out AVH_STATE _avhState)
        {
            int krc = 0;
            // The buffer's contents are undefined until the native call writes them.
            IntPtr pvBuff = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(AVH_STATE)));

            krc = ExpGetAvhStatus(pvBuff);
            // On a non-zero return the buffer is not read, and the caller gets a default struct
            // whose AudioPeak is null.
            if (krc == 0)      // no error
                _avhState = ((AVH_STATE)Marshal.PtrToStructure(pvBuff, typeof(AVH_STATE)));
            else
                _avhState = new AVH_STATE();

            if (pvBuff != IntPtr.Zero)
                Marshal.FreeHGlobal(pvBuff);

            return krc;
        }


        /// <summary>
        /// ExpSetAudioConf : wrapper methode of SetAudioConf from AVHWrapper.h
        /// </summary>
        public static int ExpSetAudioConf(AUDIO_CONF _audioConf)
        {
            int krc = 0;

            IntPtr pvBuff = Marshal.AllocHGlobal(Marshal.SizeOf(_audioConf));
            Marshal.StructureToPtr(_audioConf, pvBuff, true);

            krc = ExpSetAudioConf(pvBuff);

            if (pvBuff != IntPtr.Zero)
                Marshal.FreeHGlobal(pvBuff);
            return krc;
        }
        #endregion

        #region Helper functions

        /// <summary>
        /// helper function for using AudioOut structure
        /// </summary>
        /// <param name="_left">audio channel for left monitoring 1..8</param>
        /// <param name="_right">audio channel for right monitoring 1..8</param>
        public static uint GetSelectOut(int _left, int _right)
        {
            // Left goes in bits 0–3 and right in bits 4–7, each masked to four bits, so values
            // above 15 wrap. Example: left 1 and right 2 give 0x21 (33).
            return (Convert.ToUInt32(_left & 0x0F) | Convert.ToUInt32((_right << 4) & 0x000000F0));
        }
        public static uint GetSelectOut(int _pair)
        {
            // Pair p selects channels 2p and 2p+1. Example: pair 1 gives left 2 and right 3, so
            // 0x32 (50). Pairs 0 to 7 keep both channel numbers within four bits.
            int _left = _pair * 2;
            int _right = _left + 1;
            return (Convert.ToUInt32(_left & 0x0F) | Convert.ToUInt32((_right << 4) & 0x000000F0));
        }
        
        /// <summary>
        /// return selected left and right pistes from selectOut variable from SetAudioConf
        /// </summary>
        public static void GetLeftRightFromSelectOut(uint _selectOut, out int _left, out int _right)
        {
            // Reverses the packing in GetSelectOut. Example: 0x32 gives left 2 and right 3.
            _left = Convert.ToInt32(_selectOut & 0x0F);
            _right = Convert.ToInt32((_selectOut & 0xF0) >> 4);
         }

        /// <summary>
        /// Check if pair 1..4 corresponding to channels ((_pair-1)*2, (_pair-1)*2+1) is an AES Channel
        /// </summary>
        public static bool GetAESPresence(uint _AESPresence, int _pair)
        {
            // Tests bit number _pair directly, so pair 1 checks the value 2. Example: a mask of
            // 0x06 reports pairs 1 and 2 as present. C# masks an int shift count to five bits, so
            // pair 32 tests bit 0.
            uint _maskbit = (uint)(1 << _pair);
            return ((_AESPresence & _maskbit) != 0);
        }
        #endregion
    }
}
