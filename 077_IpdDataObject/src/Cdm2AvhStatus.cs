/*
 * Decodes a one-byte AVH status into three flags and three enum settings, testing one
 * Cdm2AvhStatusFlag mask per property. Init does all the decoding and is reached from the byte
 * constructor or from FromByte; the properties only return what it stored. The raw byte is kept as
 * well, so ToByte writes back exactly the byte that was read.
 */
namespace IpdDataObject
{
    using System;
    using CLog = global::Log.CLog;

    [Serializable]
    public class Cdm2AvhStatus
    {
        private bool m_IsInitialized;
        private bool m_IsStarted;
        private Cdm2VideoFormat m_VideoFormat;
        private Cdm2FrameMode m_FrameMode;
        private Cdm2HorizontalFilter m_HorizontalFilter;
        private bool m_IsSendPreviewImage;
        private bool m_IsVideoPresent;
        private byte m_Status;
        /// <summary>
        /// Passed as the log type to CLog when FromByte fails.
        /// </summary>
        private int m_LogType = 98;

        /// <summary>
        /// Leaves every field at its default value until FromByte is called.
        /// </summary>
        public Cdm2AvhStatus()
        {
        }

        public Cdm2AvhStatus(byte avhStatus)
        {
            Init(avhStatus);
        }

        /// <summary>
        /// Each test masks one bit: a zero result picks the first value and a set bit picks the
        /// second. For example, a byte with the VideoFormatSDI bit set yields Ntsc, and one without
        /// it yields PAL25. Likewise FrameModeI chooses INTERLACED over FRAME, and HorFilter3645
        /// chooses AnalogFilter over NoFilter.
        /// </summary>
        private void Init(byte avhStatus)
        {
            m_Status = avhStatus;
            m_IsInitialized = ((avhStatus & (byte)Cdm2AvhStatusFlag.Initialized) == 0)?
                false : true;
            m_IsStarted = ((avhStatus & (byte)Cdm2AvhStatusFlag.Started) == 0) ?
                false : true;
            m_VideoFormat = ((avhStatus & (byte)Cdm2AvhStatusFlag.VideoFormatSDI) == 0) ?
                Cdm2VideoFormat.PAL25 : Cdm2VideoFormat.Ntsc;
            m_FrameMode = ((avhStatus & (byte)Cdm2AvhStatusFlag.FrameModeI) == 0) ?
                Cdm2FrameMode.FRAME : Cdm2FrameMode.INTERLACED;
            m_HorizontalFilter = ((avhStatus & (byte)Cdm2AvhStatusFlag.HorFilter3645) == 0) ?
                Cdm2HorizontalFilter.NoFilter : Cdm2HorizontalFilter.AnalogFilter;
            m_IsSendPreviewImage = ((avhStatus & (byte)Cdm2AvhStatusFlag.SendPreviewImg) == 0) ?
                false : true;
            m_IsVideoPresent = ((avhStatus & (byte)Cdm2AvhStatusFlag.VideoPresent) == 0) ?
                false : true;
        }

        public byte Status
        {
            get { return m_Status; }
        }

        public bool IsInitialized
        {
            get
            {
                return m_IsInitialized;
            }
        }

        public bool IsStarted
        {
            get
            {
                return m_IsStarted;
            }
        }

        public Cdm2VideoFormat VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
        }

        public Cdm2FrameMode FrameMode
        {
            get
            {
                return m_FrameMode;
            }
        }

        public Cdm2HorizontalFilter HorizontalFilter
        {
            get
            {
                return m_HorizontalFilter;
            }
        }

        public bool IsSendPreviewImage
        {
            get
            {
                return m_IsSendPreviewImage;
            }
        }

        public bool IsVideoPresent
        {
            get
            {
                return m_IsVideoPresent;
            }
        }

        public byte[] ToByte()
        {
            // 1. Status            
            return new byte[1]{ m_Status };
        }

        public int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            Int32 lStartCounterPos = _StartCounterSource;

            try
            {
                // Reads the single byte at the start position. An out-of-range index throws, the
                // exception is logged, and the previous state is left in place.
                Init(_ByteData[lStartCounterPos]);                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // Always moves one byte forward, even when the read failed, so callers stepping
            // through a buffer stay aligned with ToByte's one-byte output.
            return ++lStartCounterPos;
        }

        /// <summary>
        /// base.ToString() supplies the type name from object, followed by the six decoded values.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Cdm2MessageAvhStatus: {0} {1} {2} {3} {4} {5} {6} {7}",
                                     base.ToString(),
                                     m_IsInitialized,
                                     m_IsStarted,
                                     m_VideoFormat,
                                     m_FrameMode,
                                     m_HorizontalFilter,
                                     m_IsSendPreviewImage,
                                     m_IsVideoPresent);
        }
    }
}
