/*
 * Wraps the exported functions of a native AVHStream library for managed callers. Each export is
 * declared twice, once against AVHStream and once against AVHStream_x64, and every public wrapper
 * picks one at call time by testing whether pointers are 8 bytes. The structure-based overloads
 * copy data through a temporary unmanaged buffer around a private pointer-based dispatcher, and
 * free that buffer in a finally block. The result of the hardware presence check is cached after
 * the first query. Static helpers pack two channel indices into one byte for SelectOut, unpack
 * them again, and test single bits of the AESPresence mask.
 */
using System;
using System.Runtime.InteropServices;

namespace TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper
{
    public class AvhWrapper
    {
        /// <summary>
        /// Format codes for the Format argument of ExpGrabThumbnail, passed to the native call
        /// unchanged.
        /// </summary>
        public const byte JPG = 0;
        public const byte BMP = 1;
        public const byte TGA = 2;

        /// <summary>
        /// Typed as object so that null can mean the presence check has not run yet; after the
        /// first ExpIsAvhPresent call it holds the boxed bool result.
        /// </summary>
        private static object m_ExpIsAvhPresent;
        #region public structures and utilities
        /// <summary>
        /// Marshaled into unmanaged memory by ExpSetAudioConf(AUDIO_CONF); SelectOut is meant to
        /// hold the byte built by GetSelectOut.
        /// </summary>
        public struct AUDIO_CONF
        {
            [MarshalAs(UnmanagedType.I4)]
            public int AudioGain;
            [MarshalAs(UnmanagedType.U4)]
            public uint SelectOut;
        };
        /// <summary>
        /// Layout must match what the native ExpGetAvhStatus writes: bPvid is marshaled as a 4-byte
        /// Win32 BOOL, and AudioPeak is stored inline as exactly 16 ushorts, so a struct read back
        /// from native memory always has a 16-element array.
        /// </summary>
        public struct AVH_STATE
        {
            [MarshalAs(UnmanagedType.Bool)]
            public bool bPvid;

            [MarshalAs(UnmanagedType.U4)]
            public uint Standard;

            [MarshalAs(UnmanagedType.U4)]
            public uint AESPresence;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U2)]
            public ushort[] AudioPeak;
        };
        #endregion
        #region  public functions
        #region  functions 32bit or 64 bit
        #region 32 bit (x86) external functions

        /// <summary>
        /// Cdecl imports for 32-bit processes; the library name has no extension and is resolved by
        /// the runtime loader on the first call of each method, so only the library for the branch
        /// actually taken gets loaded.
        /// </summary>
        [DllImport("AVHStream", EntryPoint = "ExpInitAll", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpInitAll_32(IntPtr hWnd);
        [DllImport("AVHStream", EntryPoint = "ExpStartStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpStartStreaming_32();
        [DllImport("AVHStream", EntryPoint = "ExpStopStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpStopStreaming_32();
        [DllImport("AVHStream", EntryPoint = "ExpClose", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpClose_32();
        [DllImport("AVHStream", EntryPoint = "ExpRefresh", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpRefresh_32();

        [DllImport("AVHStream", EntryPoint = "ExpGetAvhStatus", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpGetAvhStatus_32(IntPtr pAvhState);
        [DllImport("AVHStream", EntryPoint = "ExpSetAudioConf", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpSetAudioConf_32(IntPtr pAudioConf);

        [DllImport("AVHStream", EntryPoint = "ExpIsAvhPresent", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsAvhPresent_32();
        [DllImport("AVHStream", EntryPoint = "ExpIsInitialized", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsInitialized_32();
        [DllImport("AVHStream", EntryPoint = "ExpIsStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsStreaming_32();
        /// <summary>
        /// PathName is marshaled with the default DllImport character set, because no CharSet is
        /// given; the same applies to _LogFile below.
        /// </summary>
        [DllImport("AVHStream", EntryPoint = "ExpGrabThumbnail", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpGrabThumbnail_32(uint Height, uint Width, String PathName, byte Format);
        [DllImport("AVHStream", EntryPoint = "ExpSetNewWindow", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpSetNewWindow_32(IntPtr hWnd);
        [DllImport("AVHStream", EntryPoint = "ExpInitAllWithLog", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpInitAllWithLog_32(IntPtr hWnd, String _LogFile);
        #endregion

        #region 64 bit (x64) external functions
        /// <summary>
        /// Same entry points as the 32-bit block, bound to the x64 build of the library.
        /// </summary>
        [DllImport("AVHStream_x64", EntryPoint = "ExpInitAll", CallingConvention = CallingConvention.Cdecl)]
        public extern static int ExpInitAll_64(IntPtr hWnd);
        [DllImport("AVHStream_x64", EntryPoint = "ExpStartStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpStartStreaming_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpStopStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpStopStreaming_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpClose", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpClose_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpRefresh", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpRefresh_64();

        [DllImport("AVHStream_x64", EntryPoint = "ExpGetAvhStatus", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpGetAvhStatus_64(IntPtr pAvhState);
        [DllImport("AVHStream_x64", EntryPoint = "ExpSetAudioConf", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpSetAudioConf_64(IntPtr pAudioConf);

        [DllImport("AVHStream_x64", EntryPoint = "ExpIsAvhPresent", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsAvhPresent_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpIsInitialized", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsInitialized_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpIsStreaming", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpIsStreaming_64();
        [DllImport("AVHStream_x64", EntryPoint = "ExpGrabThumbnail", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpGrabThumbnail_64(uint Height, uint Width, String PathName, byte Format);
        [DllImport("AVHStream_x64", EntryPoint = "ExpSetNewWindow", CallingConvention = CallingConvention.Cdecl)]
        private extern static bool ExpSetNewWindow_64(IntPtr hWnd);
        [DllImport("AVHStream_x64", EntryPoint = "ExpInitAllWithLog", CallingConvention = CallingConvention.Cdecl)]
        private extern static int ExpInitAllWithLog_64(IntPtr hWnd, String _LogFile);      

        #endregion
        #endregion
        /// <summary>
        /// IntPtr.Size is 8 only in a 64-bit process; every wrapper below repeats this test on each
        /// call and returns the native result without changing it.
        /// </summary>
        public static int ExpInitAll(IntPtr hWnd)
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpInitAll_64(hWnd);
            }
            else
            {
                retValue = ExpInitAll_32(hWnd);
            }
            return retValue;
        }
        public static int ExpStartStreaming()
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpStartStreaming_64();
            }
            else
            {
                retValue = ExpStartStreaming_32();
            }
            return retValue;
        }
        public static int ExpStopStreaming()
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpStopStreaming_64();
            }
            else
            {
                retValue = ExpStopStreaming_32();
            }
            return retValue;
        }
        public static int ExpClose()
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpClose_64();
            }
            else
            {
                retValue = ExpClose_32();
            }
            return retValue;
        }
        public static int ExpRefresh()
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpRefresh_64();
            }
            else
            {
                retValue = ExpRefresh_32();
            }
            return retValue;
        }

        /// <summary>
        /// Pointer-based dispatcher used only by the structure overload; the caller owns the buffer
        /// and must keep it alive for the call.
        /// </summary>
        private static int ExpGetAvhStatus(IntPtr pAvhState)
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpGetAvhStatus_64(pAvhState);
            }
            else
            {
                retValue = ExpGetAvhStatus_32(pAvhState);
            }
            return retValue;
        }
        private static int ExpSetAudioConf(IntPtr pAudioConf)
        {
            int retValue;
            if (IntPtr.Size == 8)
            {
                retValue = ExpSetAudioConf_64(pAudioConf);
            }
            else
            {
                retValue = ExpSetAudioConf_32(pAudioConf);
            }
            return retValue;
        }
        /// <summary>
        /// Only the first call reaches native code; every later call returns the cached value, even
        /// if the result of the native check would now be different.
        /// </summary>
        public static bool ExpIsAvhPresent()
        {
            if (m_ExpIsAvhPresent == null)
            {
                if (IntPtr.Size == 8)
                    m_ExpIsAvhPresent = ExpIsAvhPresent_64();
                else
                    m_ExpIsAvhPresent = ExpIsAvhPresent_32();
            }

            return (bool)m_ExpIsAvhPresent;
        }
        public static bool ExpIsInitialized()
        {
            if (IntPtr.Size == 8)
            {
                return ExpIsInitialized_64();
            }
            else
            {
                return ExpIsInitialized_32();
            }
        }
        public static bool ExpIsStreaming()
        {
            if (IntPtr.Size == 8)
            {
                return ExpIsStreaming_64();
            }
            else
            {
                return ExpIsStreaming_32();
            }
        }
        /// <summary>
        /// Format should be one of JPG, BMP or TGA; Height and Width are forwarded unchanged in
        /// that order.
        /// </summary>
        public static bool ExpGrabThumbnail(uint Height, uint Width, String PathName, byte Format)
        {
            if (IntPtr.Size == 8)
            {
                return ExpGrabThumbnail_64(Height, Width, PathName, Format);
            }
            else
            {
                return ExpGrabThumbnail_32(Height, Width, PathName, Format);
            }
        }
        public static bool ExpSetNewWindow(IntPtr hWnd)
        {
            if (IntPtr.Size == 8)
            {
                return ExpSetNewWindow_64(hWnd);
            }
            else
            {
                return ExpSetNewWindow_32(hWnd);
            }
        }

        public static int ExpInitAllWithLog(IntPtr hWnd, String _LogFile)
        {
            if (IntPtr.Size == 8)
            {
                return ExpInitAllWithLog_64(hWnd, _LogFile);
            }
            else
            {
                return ExpInitAllWithLog_32(hWnd, _LogFile);
            }
        }

        #region  use sturctures
        /// <summary>
        /// Allocates a buffer sized to the marshaled AVH_STATE, lets the native call fill it, and
        /// copies it back only when the call returns 0. Any other return code yields a default
        /// AVH_STATE, whose AudioPeak is null rather than 16 zeros. The buffer is freed even if the
        /// copy throws.
        /// </summary>
        public static int ExpGetAvhStatus(out AVH_STATE _avhState)
        {
            int retValue = 0;
            bool memInitilized = false;
            IntPtr pAvhState = Marshal.AllocHGlobal(Marshal.SizeOf(new AVH_STATE()));
            try
            {
                retValue = ExpGetAvhStatus(pAvhState);
                if ((retValue == 0) || (memInitilized))
                    _avhState = (AVH_STATE)Marshal.PtrToStructure(pAvhState, typeof(AVH_STATE));
                else
                    _avhState = new AVH_STATE();
            }
            finally
            {
                if (pAvhState != IntPtr.Zero) Marshal.FreeHGlobal(pAvhState);
            }

            return retValue;
        }

        /// <summary>
        /// Copies the struct into a fresh unmanaged buffer, passes that pointer to the native call,
        /// and frees the buffer in finally; the native return code is passed through.
        /// </summary>
        public static int ExpSetAudioConf(AUDIO_CONF _audioConf)
        {
            int retValue = 0;
            IntPtr pAudioConf = Marshal.AllocHGlobal(Marshal.SizeOf(_audioConf));
            try
            {
                Marshal.StructureToPtr(_audioConf, pAudioConf, true);
                retValue = ExpSetAudioConf(pAudioConf);
            }
            finally
            {
                if (pAudioConf != IntPtr.Zero) Marshal.FreeHGlobal(pAudioConf);
            }
            return retValue;
        }
        #endregion

        #region  utilities


        /// <summary>
        /// Packs left into the low nibble and right into the high nibble. For example, left 2 and
        /// right 3 give 0x32 = 50. Only the low 4 bits of each are kept, so 17 for left becomes 1.
        /// </summary>
        public static uint GetSelectOut(int _left, int _right)
        {
            return System.Convert.ToUInt32((_left & 0x0f) | ((_right<<4) & 0xf0));
        }

        /// <summary>
        /// Pair p selects channels 2p and 2p+1, so pair 1 gives left 2, right 3, and the result
        /// 0x32. Only pairs 0 to 7 fit: pair 8 gives 16 and 17, which mask to 0 and 1, giving 0x10.
        /// </summary>
        public static uint GetSelectOut(int _pair)
        {
            int _left = (_pair * 2);
            int _right = _left + 1;
            return System.Convert.ToUInt32((_left & 0x0f) | ((_right << 4) & 0xf0));
        }

        /// <summary>
        /// Inverse of GetSelectOut: 0x32 gives left 2 and right 3. Bits above the low byte are
        /// ignored.
        /// </summary>
        public static void GetLeftRightFromSelectOut(uint _selectOut, out int _left, out int _right)
        {
            _left=System.Convert.ToInt32(_selectOut & 0x0f);
            _right = System.Convert.ToInt32((_selectOut & 0xf0)>>4);
        }
        /// <summary>
        /// Tests bit _pair of the mask. With mask 5 (binary 101), pair 0 is true, pair 1 is false
        /// and pair 2 is true. C# uses only the low five bits of _pair as the shift count.
        /// </summary>
        public static bool GetAESPresence(uint _AESPresence, int _pair)
        {
            return ((_AESPresence & (1 << _pair))!=0);
        }
        #endregion
        #endregion  
    }
}
