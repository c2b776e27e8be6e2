/*
 * Holds status data reported by a Cdm2 encoder and the parameters of a timeline copy.
 * Cdm2AvhStatus unpacks one status byte into flags. Cdm2EncoderStatus and Cdm2ServerStatus keep a
 * raw string of semicolon-separated key=value pairs and parse it in Init, both when constructed
 * and after FromByte has read it from a buffer. Each FromByte overload starts at a given offset
 * and returns the offset just past what it read, so several objects can be read in turn from one
 * array, while ToByte writes an object's raw data out. CopyTimeLineInfo is a plain settable
 * property bag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region CDM Encoder structure
    /// <summary>
    /// Cdm2 AVH status
    /// </summary>
    [Serializable]
    class Cdm2AvhStatus : IDACdm2AvhStatus
    {
        /// <summary>
        /// Category tag passed to the shared log for every error and exception this class reports.
        /// </summary>
        private String m_LogType = "DADataObject";
        #region Constructors
        /// <summary>
        /// Leaves every field at its default value, with Status 0, until FromByte fills it.
        /// </summary>
        public Cdm2AvhStatus()
        { }
        public Cdm2AvhStatus(byte avhStatus)
        {
            Init(avhStatus);
        }
        /// <summary>
        /// Each flag comes from one bit of the byte, and the whole byte is also kept in m_Status so
        /// ToByte returns it unchanged, including bit 0x80, which no property reads. For example
        /// 0x45 (bits 0x01, 0x04 and 0x40) gives initialized, not started, Video_625, Field,
        /// V_Unfiltered, no preview image and video present.
        /// </summary>
        private void Init(byte avhStatus)
        {
            m_Status = avhStatus;
            m_IsInitialized = ((avhStatus & 0x01) == 0 ? false : true);
            m_IsStarted = ((avhStatus & 0x02) == 0 ? false : true);
            m_VideoFormat = ((avhStatus & 0x04) != 0 ? DACdm2VideoFormat.Video_625 : DACdm2VideoFormat.Video_525);
            m_FrameMode = ((avhStatus & 0x08) != 0 ? DACdm2FrameMode.Frame : DACdm2FrameMode.Field);
            m_HorizontalFilter = ((avhStatus & 0x10) != 0 ? DACdm2HorizontalFilter.V_Filtered : DACdm2HorizontalFilter.V_Unfiltered);
            m_IsSendPreviewImage = ((avhStatus & 0x20) == 0 ? false : true);
            m_IsVideoPresent = ((avhStatus & 0x40) == 0 ? false : true);
        }
        #endregion
        #region Public properties
        public byte Status
        {
            get { return m_Status; }
        }
        public Boolean IsInitialized
        {
            get { return m_IsInitialized; }
        }
        public Boolean IsStarted
        {
            get { return m_IsStarted; }
        }
        public DACdm2VideoFormat VideoFormat
        {
            get { return m_VideoFormat; }
        }
        public DACdm2FrameMode FrameMode
        {
            get { return m_FrameMode; }
        }
        public DACdm2HorizontalFilter HorizontalFilter
        {
            get { return m_HorizontalFilter; }
        }
        public Boolean IsSendPreviewImage
        {
            get { return m_IsSendPreviewImage; }
        }
        public Boolean IsVideoPresent
        {
            get { return m_IsVideoPresent; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// A single byte, so passing the result to FromByte rebuilds an object with the same flags.
        /// </summary>
        public byte[] ToByte()
        {
            return new byte[] { m_Status };
        }
        public Int32 FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads exactly one byte at the offset. If the offset lies outside the array, the
        /// exception is logged and swallowed, the fields keep their previous values, and the
        /// returned offset still advances by one.
        /// </summary>
        public Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 StartCounter = _StartCounterSource;
            try
            {
                Init(_ByteData[StartCounter]);
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ++StartCounter;
        }
        /// <summary>
        /// base.ToString() resolves to Object.ToString here, so the type name comes before the
        /// decoded flags.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Cdm2MessageAvhStatus: {0} {1} {2} {3} {4} {5} {6} {7}", base.ToString(), m_IsInitialized, m_IsStarted, m_VideoFormat, m_FrameMode, m_HorizontalFilter, m_IsSendPreviewImage, m_IsVideoPresent);
        }

        #endregion
        // internal attributes
        private Boolean m_IsInitialized;
        private Boolean m_IsStarted;
        private DACdm2VideoFormat m_VideoFormat;
        private DACdm2FrameMode m_FrameMode;
        private DACdm2HorizontalFilter m_HorizontalFilter;
        private Boolean m_IsSendPreviewImage;
        private Boolean m_IsVideoPresent;
        private byte m_Status;
    }

    /// <summary>
    /// Cdm2 encoder status
    /// </summary>
    [Serializable]
    class Cdm2EncoderStatus : IDACdm2EncoderStatus
    {
        #region Methods parameters names
        //encoder status parameter names
        public const String MethodParamNameEncStatusLastTC = "LastTC";
        public const String MethodParamNameEncStatusDynProf = "DynProf";
        public const String MethodParamNameEncStatusAspectRatio = "AspectRatio";
        public const String MethodParamNameEncStatusEncBufferLoad = "EncBufferLoad";
        public const String MethodParamNameEncStatusNbEncodedFrames = "NbEncodedFrames";
        #endregion

        private String m_LogType = "DADataObject";
        #region Constructors
        public Cdm2EncoderStatus()
        { }
        public Cdm2EncoderStatus(DACdm2EncStatus encStatus, String statusStr, DACdm2VideoFormat videoFormat)
        {
            Init(encStatus, statusStr, videoFormat);
        }
        /// <summary>
        /// Fields are filled only for keys present in the string and are never cleared first, so a
        /// later Init through FromByte keeps earlier values for keys now absent, and unknown keys
        /// are ignored. For example "LastTC=10:00:00:00;NbEncodedFrames=250" sets CurrentTc and
        /// EncodedFrames and leaves DynProf, AspectRatio and BufferLoad as they were. A null string
        /// throws at Split.
        /// </summary>
        private void Init(DACdm2EncStatus encStatus, String statusStr, DACdm2VideoFormat videoFormat)
        {
            m_Status = statusStr;
            m_EncStatus = encStatus;
            m_VideoFormat = videoFormat;
            String[] status = statusStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            String[] statusField;
            foreach (String statusString in status)
            {
                // Split without a limit, so only the text between the first and second '=' is
                // taken as the value.
                statusField = statusString.Split(new char[] { '=' });
                if (statusField.Length < 2)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Cdm2EncoderStatus: invalid format {0}", statusString));
                    continue;
                }
                switch (statusField[0])
                {
                    case MethodParamNameEncStatusDynProf:
                        m_DynProf = statusField[1];
                        break;
                    case MethodParamNameEncStatusAspectRatio:
                        m_AspectRatio = statusField[1];
                        break;
                    case MethodParamNameEncStatusLastTC:
                        m_CurrentTc = statusField[1];
                        break;
                    case MethodParamNameEncStatusEncBufferLoad:
                        // BufferLoad is parsed with the invariant culture, so a decimal point is
                        // expected, while NbEncodedFrames uses the current culture. A value that
                        // fails to parse throws out of Init and stops the parse of any later
                        // entries.
                        m_BufferLoad = Single.Parse(statusField[1], System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case MethodParamNameEncStatusNbEncodedFrames:
                        m_EncodedFrames = Int64.Parse(statusField[1]);
                        break;
                }
            }
            // StartTc is computed only for a known video format; otherwise it keeps whatever value
            // it already held.
            if (videoFormat != DACdm2VideoFormat.Video_Unknown)
            {
                m_startTc = GetTc(m_VideoFormat);
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Derives the timecode at which encoding began: the last reported timecode is converted to
        /// a frame count, and the number of encoded frames is subtracted from it. Every failure
        /// path returns TimeCode.Empty instead of throwing.
        /// </summary>
        public TimeCode GetTc(DACdm2VideoFormat videoFormat)
        {
            try
            {
                // The text must have at least 11 characters, with two-digit fields at positions 0,
                // 3, 6 and 9, as in "10:00:00:00"; a "--" placeholder in any field means no
                // timecode. The separator characters themselves are not checked.
                if (m_CurrentTc == null || m_CurrentTc.Length < 11 || m_CurrentTc.Substring(0, 2) == "--" || m_CurrentTc.Substring(3, 2) == "--" || m_CurrentTc.Substring(6, 2) == "--" || m_CurrentTc.Substring(9, 2) == "--")
                {
                    return TimeCode.Empty;
                }
                // Video_525 selects NstC; every other format, including Video_Unknown when this
                // public method is called directly, falls back to DVB.
                CIPRemoteConstants.LSM_Video vidType = CIPRemoteConstants.LSM_Video.DVB;
                if (videoFormat == DACdm2VideoFormat.Video_525)
                {
                    vidType = CIPRemoteConstants.LSM_Video.NstC;
                }
                TimeCode tc = new TimeCode(vidType);
                tc.SetDateTime(UInt32.Parse(m_CurrentTc.Substring(0, 2)), UInt32.Parse(m_CurrentTc.Substring(3, 2)), UInt32.Parse(m_CurrentTc.Substring(6, 2)), UInt32.Parse(m_CurrentTc.Substring(9, 2)), false);
                UInt32 irq = tc.ToIRQ();
                // A zero frame count is treated as a conversion failure.
                if (irq == 0)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Cdm2EncoderStatus::GetTc: hmsf2irq failed "));
                    return TimeCode.Empty;
                }
                Int64 encodedFrames = m_EncodedFrames % TimeCode.GetFrameInADay((byte)vidType);
                // irq is unsigned, so when the day-reduced count exceeds it, a full day of frames
                // is added first to keep the subtraction from underflowing. With irq 100 and 250
                // encoded frames, the result is 100 plus one day's frames minus 250, a time on the
                // previous day.
                if (encodedFrames > irq)
                {
                    irq += TimeCode.GetFrameInADay((byte)vidType);
                }
                // The frame count is first reduced modulo a day, so the result wraps within one
                // day.
                irq -= (UInt32)encodedFrames;
                tc.SetIRQ(irq);
                return tc;
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return TimeCode.Empty;
            }
        }
        #endregion
        #region Public properties
        public DACdm2EncStatus EncStatus
        {
            get { return m_EncStatus; }
        }
        public TimeCode StartTc
        {
            get { return m_startTc; }
        }
        public String DynProf
        {
            get { return m_DynProf; }
        }
        public Single BufferLoad
        {
            get { return m_BufferLoad; }
        }
        public String AspectRatio
        {
            get { return m_AspectRatio; }
        }
        public Int64 EncodedFrames
        {
            get { return m_EncodedFrames; }
        }
        public String CurrentTc
        {
            get { return m_CurrentTc; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Layout: the EncStatus byte, the VideoFormat byte, the status length from
        /// Int32Extend.IPD_ToByteArray, then the status as ASCII. ASCII writes one byte per
        /// character, so the length equals the byte count. On an object built with the default
        /// constructor, m_Status is null and this throws NullReferenceException.
        /// </summary>
        public Byte[] ToByte()
        {
            List<Byte> output = new List<Byte>();
            output.Add((Byte)m_EncStatus);
            output.Add((Byte)m_VideoFormat);
            output.AddRange(Int32Extend.IPD_ToByteArray(m_Status.Length));
            output.AddRange(Encoding.ASCII.GetBytes(m_Status));
            return output.ToArray();
        }
        public Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads two enum bytes, a four-byte length decoded by BitConverter in machine byte order,
        /// then that many ASCII bytes, and reparses them through Init. Enum values are cast from
        /// the bytes without range checks. For a 17-character status read from offset 0, the
        /// returned offset is 1 + 1 + 4 + 17 = 23.
        /// </summary>
        public Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 StartCounter = _StartCounterSource;
            try
            {
                m_EncStatus = (DACdm2EncStatus)_ByteData[StartCounter];
                StartCounter++;
                m_VideoFormat = (DACdm2VideoFormat)_ByteData[StartCounter];
                StartCounter++;
                Int32 strLength = BitConverter.ToInt32(_ByteData, StartCounter);
                StartCounter += 4;
                m_Status = System.Text.Encoding.ASCII.GetString(_ByteData, StartCounter, strLength);
                StartCounter += strLength;

                Init(m_EncStatus, m_Status, m_VideoFormat);
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                throw;
            }
            // On failure the exception is logged and passed on to the caller.
            return StartCounter;
        }
        public override string ToString()
        {
            // Unlike Cdm2AvhStatus, this includes the raw status string alongside the parsed
            // fields.
            return String.Format("Cdm2EncoderStatus: {0} {1} {2} {3} {4} {5} {6} /*{7}*/", base.ToString(), m_Status, m_DynProf, m_AspectRatio, m_BufferLoad.ToString(), ((Object)m_EncStatus).ToString(), m_EncodedFrames.ToString(), m_CurrentTc);
        }

        #endregion
        #region Internal attributes
        /// <summary>
        /// Raw LastTC text; GetTc parses it on each call, and StartTc holds the result computed by
        /// the last Init.
        /// </summary>
        private String m_CurrentTc;
        private TimeCode m_startTc;
        private String m_DynProf;
        private String m_AspectRatio;
        private Single m_BufferLoad;
        private Int64 m_EncodedFrames;
        private DACdm2EncStatus m_EncStatus;
        private String m_Status;
        private DACdm2VideoFormat m_VideoFormat;
        #endregion
    }

    /// <summary>
    /// Cdm2 server status
    /// </summary>
    [Serializable]
    class Cdm2ServerStatus : IDACdm2ServerStatus
    {
        #region Methods parameters names
        //server status parameter names
        public const String MethodParamNameSrvStatusEncoderName = "EncoderName";
        public const String MethodParamNameSrvStatusImgPreviewWebPath = "ImgPreviewWebPath";
        public const String MethodParamNameSrvStatusImgPreviewWebDropFrq = "ImgPreviewWebDropFrq";
        public const String MethodParamNameSrvStatusSrvBufferLoad = "SrvBufferLoad";
        #endregion

        private String m_LogType = "DADataObject";
        #region Constructors
        public Cdm2ServerStatus()
        { }
        public Cdm2ServerStatus(DACdm2SrvStatus srvStatus, String status)
        {
            Init(srvStatus, status);
        }
        /// <summary>
        /// Same key=value parsing as the encoder status, with the same rules: entries without '='
        /// are logged and skipped, unknown keys are ignored, and fields are never cleared between
        /// calls.
        /// </summary>
        private void Init(DACdm2SrvStatus srvStatus, String status)
        {
            m_Status = status;
            m_SrvStatus = srvStatus;
            String[] stats = status.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            String[] statusifield;
            foreach (String statusString in stats)
            {
                // Limited to two parts, so a value may itself contain '=' characters and is kept
                // whole.
                statusifield = statusString.Split(new char[] { '=' }, 2);
                if (statusifield.Length < 2)
                {
                    TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddError(m_LogType, String.Format("Cdm2ServerStatus: invalid format {0}", statusString));
                    continue;
                }
                switch (statusifield[0])
                {
                    case MethodParamNameSrvStatusEncoderName:
                        m_EncoderName = statusifield[1];
                        break;
                    case MethodParamNameSrvStatusImgPreviewWebDropFrq:
                        // ImgPreviewWebDropFrq uses the current culture, while SrvBufferLoad uses
                        // the invariant one; a bad number throws out of Init.
                        m_ImgPreviewWebDropFreq = Int32.Parse(statusifield[1]);
                        break;
                    case MethodParamNameSrvStatusImgPreviewWebPath:
                        m_ImgPreviewWebPath = statusifield[1];
                        break;
                    case MethodParamNameSrvStatusSrvBufferLoad:
                        m_BufferLoad = Single.Parse(statusifield[1], System.Globalization.CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
        #endregion
        #region Public properties
        public String Status
        {
            get { return m_Status; }
        }
        public DACdm2SrvStatus SrvStatus
        {
            get { return m_SrvStatus; }
        }
        public Single BufferLoad
        {
            get { return m_BufferLoad; }
        }
        public String EncoderName
        {
            get { return m_EncoderName; }
        }
        public String ImgPreviewWebPath
        {
            get { return m_ImgPreviewWebPath; }
        }
        public Int32 ImgPreviewWebDropFreq
        {
            get { return m_ImgPreviewWebDropFreq; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Layout: the SrvStatus byte, a length prefix from Int32Extend.IPD_ToByteArray, then the
        /// ASCII status; unlike the encoder status, there is no video-format byte. A null m_Status
        /// after the default constructor makes this throw.
        /// </summary>
        public Byte[] ToByte()
        {
            List<Byte> output = new List<Byte>();
            output.Add((Byte)m_SrvStatus);
            output.AddRange(Int32Extend.IPD_ToByteArray(m_Status.Length));
            output.AddRange(Encoding.ASCII.GetBytes(m_Status));
            return output.ToArray();
        }
        public Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Unlike Cdm2EncoderStatus, exceptions here are logged and swallowed, and the returned
        /// offset shows how far reading got. It is start + 1 if the length could not be read, start
        /// + 5 if the text could not be read, and past the text if only Init's parsing failed.
        /// </summary>
        public Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            Int32 StartCounter = _StartCounterSource;
            try
            {
                m_SrvStatus = (DACdm2SrvStatus)_ByteData[StartCounter];
                StartCounter++;
                Int32 strLength = BitConverter.ToInt32(_ByteData, StartCounter);
                StartCounter += 4;
                m_Status = System.Text.Encoding.ASCII.GetString(_ByteData, StartCounter, strLength);
                StartCounter += strLength;

                Init(m_SrvStatus, m_Status);
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return StartCounter;
        }
        public override string ToString()
        {
            // Lists only the parsed fields, leaving out the raw status and SrvStatus.
            return String.Format("Cdm2ServerStatus: {0} {1} {2} {3} {4}", base.ToString(), m_EncoderName, m_ImgPreviewWebPath, m_ImgPreviewWebDropFreq.ToString(), m_BufferLoad.ToString());
        }

        #endregion
        #region Internal attributes
        private String m_EncoderName;
        private String m_ImgPreviewWebPath;
        private Int32 m_ImgPreviewWebDropFreq;
        private Single m_BufferLoad;
        private String m_Status;
        private DACdm2SrvStatus m_SrvStatus;
        #endregion
    }
    #endregion

    #region Copy Timeline
    /// <summary>
    /// Class for CopyTimeLine
    /// </summary>
    class CopyTimeLineInfo : IDACopyTimeLineInfo
    {
        #region Public properties

        /// <summary>
        /// Each property reads and writes its backing field with no validation or side effect;
        /// unlike the status classes above, this class is not marked Serializable.
        /// </summary>
        public UInt32 SerialNumSourceCopyTimeLine
        {
            get { return m_SerialNumSourceCopyTimeLine; }
            set { m_SerialNumSourceCopyTimeLine = value; }
        }
        public UInt32 SerialNumDestinationCopyTimeLine
        {
            get { return m_SerialNumDestinationCopyTimeLine; }
            set { m_SerialNumDestinationCopyTimeLine = value; }
        }
        public Int32 NumTimelineSourceCopyTimeLine
        {
            get { return m_NumTimelineSourceCopyTimeLine; }
            set { m_NumTimelineSourceCopyTimeLine = value; }
        }
        public Int32 NumTimelineDestinationCopyTimeLine
        {
            get { return m_NumTimelineDestinationCopyTimeLine; }
            set { m_NumTimelineDestinationCopyTimeLine = value; }
        }
        public Int32 UserID
        {
            get { return m_userID; }
            set { m_userID = value; }
        }
        public bool ConvertPlaylist
        {
            get { return m_ConvertPlaylist; }
            set { m_ConvertPlaylist = value; }
        }
        public bool MoveTimeline
        {
            get { return m_MoveTimeline; }
            set { m_MoveTimeline = value; }
        }
        public bool MoveForceDelete
        {
            get { return m_MoveForceDelete; }
            set { m_MoveForceDelete = value; }
        }
        public bool DeleteOriginalPlaylist
        {
            get { return m_DeleteOriginalPlaylist; }
            set { m_DeleteOriginalPlaylist = value; }
        }
        public Int32 IDPlaylist
        {
            get { return m_IDPlaylist; }
            set { m_IDPlaylist = value; }
        }
        public Int32 LSMNumPlaylist
        {
            get { return m_LSMNumPlaylist; }
            set { m_LSMNumPlaylist = value; }
        }
        public String VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }
        public String TLName
        {
            get { return m_TLName; }
            set { m_TLName = value; }
        }
        public bool FromConvertPL
        {
            get { return m_FromConvertPL; }
            set { m_FromConvertPL = value; }
        }
        public Int32 OriginalPlaylistForConversion
        {
            get { return m_OriginalPlaylistForConversion; }
            set { m_OriginalPlaylistForConversion = value; }
        }
        #endregion

        #region Private members
        /// <summary>
        /// Until set, the numbers are 0, the flags are false and the two strings are null.
        /// </summary>
        private UInt32 m_SerialNumSourceCopyTimeLine;
        private UInt32 m_SerialNumDestinationCopyTimeLine;
        private Int32 m_NumTimelineSourceCopyTimeLine;
        private Int32 m_NumTimelineDestinationCopyTimeLine;
        private Int32 m_userID;
        private bool m_ConvertPlaylist;
        private bool m_MoveTimeline;
        private bool m_MoveForceDelete;
        private bool m_DeleteOriginalPlaylist;
        private Int32 m_IDPlaylist;
        private Int32 m_LSMNumPlaylist;
        private string m_VarID;
        private string m_TLName;
        private bool m_FromConvertPL;
        private Int32 m_OriginalPlaylistForConversion;
        #endregion
    }
    #endregion
}
