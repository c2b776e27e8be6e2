/*
 * Holds an encoder status built from a semicolon-separated key=value string, plus an encoder state
 * and a video format. Init stores the raw string and parses the recognised keys into fields. GetTc
 * then uses the parsed last timecode and encoded frame count to work back to the timecode where
 * encoding started. ToByte writes the state, format, string length and ASCII string; FromByte
 * reads that layout and calls Init again to rebuild the parsed values. Parse errors in Init reach
 * the caller of the three-argument constructor but are only logged inside FromByte.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using CLog = global::Log.CLog;
    using static RenlaNix.CConvert;
    using System.Text;

    [Serializable]
    public class Cdm2EncoderStatus 
    {
        #region Message param list definition
        /// <summary>
        /// These are the keys recognised in the status string, matched exactly and case-sensitively
        /// by the switch in Init. Any other key is ignored.
        /// </summary>
        public const string MethodParamNameEncStatusLastTC           = "LastTC";
        public const string MethodParamNameEncStatusDynProf          = "DynProf";
        public const string MethodParamNameEncStatusAspectRatio      = "AspectRatio";
        public const string MethodParamNameEncStatusEncBufferLoad    = "EncBufferLoad";
        public const string MethodParamNameEncStatusNbEncodedFrames  = "NbEncodedFrames";
        #endregion        

        private string m_CurrentTc;
        private TimeCode m_startTc;
        private string m_DynProf;
        private string m_AspectRatio;
        private float m_BufferLoad;
        private long m_EncodedFrames;
        private Cdm2EncStatus m_EncStatus;
        private string m_Status;
        private Cdm2VideoFormat m_VideoFormat;
        /// <summary>
        /// Passed as the log type to every CLog call in this class.
        /// </summary>
        private int m_LogType = 98; 

        public Cdm2EncoderStatus()
        {                        
        }
        public Cdm2EncoderStatus(Cdm2EncStatus encStatus, string statusStr, Cdm2VideoFormat videoFormat)
        {
            Init(encStatus, statusStr, videoFormat);
        }

        /// <summary>
        /// Input such as "LastTC=10:00:05:00;NbEncodedFrames=125" fills m_CurrentTc and
        /// m_EncodedFrames. Empty segments from doubled or trailing semicolons are dropped, and a
        /// null statusStr throws at Split.
        /// </summary>
        private void Init(Cdm2EncStatus encStatus, string statusStr, Cdm2VideoFormat videoFormat)
        {
            m_Status = statusStr;
            m_EncStatus = encStatus;
            m_VideoFormat = videoFormat;
            string[] arr = statusStr.Split(new char[] { ';' },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in arr)
            {
                // Split without a count limit, so a value containing '=' keeps only the text
                // before its second '='.
                string[] nodes = s.Split(new char[] { '=' });
                // A segment with no '=' is logged and skipped, and the rest of the string is still
                // parsed.
                if (nodes.Length < 2)
                {
                    CLog.Log.AddError(m_LogType, "Cdm2EncoderStatus: invalid format " + s);
                    continue;
                }

                switch (nodes[0])
                {
                    case Cdm2EncoderStatus.MethodParamNameEncStatusDynProf:
                        m_DynProf = nodes[1];
                        break;
                    case Cdm2EncoderStatus.MethodParamNameEncStatusAspectRatio:
                        m_AspectRatio = nodes[1];
                        break;
                    case Cdm2EncoderStatus.MethodParamNameEncStatusLastTC:
                        m_CurrentTc = nodes[1];
                        break;
                    case Cdm2EncoderStatus.MethodParamNameEncStatusEncBufferLoad:
                        // The parse uses the invariant culture and throws on bad text, which ends
                        // Init early, so StartTc is left unset.
                        m_BufferLoad = float.Parse(nodes[1], System.Globalization.CultureInfo.InvariantCulture);
                        break;
                    case Cdm2EncoderStatus.MethodParamNameEncStatusNbEncodedFrames:
                        // Unlike the buffer load, this parse uses the current culture.
                        m_EncodedFrames = long.Parse(nodes[1]);
                        break;
                }

            }

            // Runs after the loop because GetTc reads the m_CurrentTc and m_EncodedFrames just
            // parsed. With Cdm2VideoFormat.None, StartTc keeps its previous value.
            if (videoFormat != Cdm2VideoFormat.None)
                m_startTc = GetTc(m_VideoFormat);
            
        }
        /// <summary>
        /// Expects m_CurrentTc to be at least eleven characters, with two-digit hour, minute,
        /// second and frame at offsets 0, 3, 6 and 9, for example "10:00:05:00". A null or shorter
        /// string, or "--" in any of those positions, gives TimeCode.Empty.
        /// </summary>
        public TimeCode GetTc(Cdm2VideoFormat videoFormat)
        {
            try
            {
                if (m_CurrentTc == null || m_CurrentTc.Length < 11 ||
                    m_CurrentTc.Substring(0, 2) == "--" ||
                    m_CurrentTc.Substring(3, 2) == "--" ||
                    m_CurrentTc.Substring(6, 2) == "--" ||
                    m_CurrentTc.Substring(9, 2) == "--")
                {
                    return TimeCode.Empty;
                }
                // Any format other than Ntsc is treated as Pal25.
                RenlaNix.CIPRemoteConstants.LSM_Video format = RenlaNix.CIPRemoteConstants.LSM_Video.Pal25;
                if (videoFormat == Cdm2VideoFormat.Ntsc)
                {
                    format = RenlaNix.CIPRemoteConstants.LSM_Video.Ntsc29;
                }
                TimeCode lastTc = new TimeCode(format);
                lastTc.SetDateTime(
                    uint.Parse(m_CurrentTc.Substring(0, 2)),
                    uint.Parse(m_CurrentTc.Substring(3, 2)),
                    uint.Parse(m_CurrentTc.Substring(6, 2)),
                    uint.Parse(m_CurrentTc.Substring(9, 2)), false);

                // A ToIRQ value of 0 is treated as a conversion failure.
                uint encTc = lastTc.ToIRQ();
                if (encTc == 0)
                {
                    CLog.Log.AddError(m_LogType, "Cdm2EncoderStatus::GetTc: hmsf2irq failed ");
                    return TimeCode.Empty;
                }
                // Keeps the unsigned subtraction from going below zero. With a ToIRQ value of 100
                // and 250 encoded frames, GetFrameInADay for the format is added first and 250 is
                // then subtracted from the sum. With a value of 1000 and 250 frames, the result is
                // simply 750.
                if (m_EncodedFrames > encTc )            
                    encTc += TimeCode.GetFrameInADay((byte)format);

                encTc -= (uint)m_EncodedFrames;               
                lastTc.SetIRQ(encTc);
                return lastTc;
                
            }
            catch (Exception e)
            {
                // Non-digit timecode fields make uint.Parse throw; the exception is logged and
                // TimeCode.Empty is returned.
                CLog.Log.AddException(m_LogType, e);
                return TimeCode.Empty;
            }
        }
        public Cdm2EncStatus EncStatus
        {
            get
            {
                return m_EncStatus;
            }
        }
        public TimeCode StartTc
        {
            get
            {
                return m_startTc;
            }
        }
        public string DynProf
        {
            get
            {
                return m_DynProf;
            }
        }
        public float BufferLoad 
        { 
            get 
            { 
                return m_BufferLoad; 
            } 
        }
        public string AspectRatio
        {
            get
            {
                return m_AspectRatio;
            }
        }
        public long EncodedFrames
        { 
            get 
            { 
                return m_EncodedFrames; 
            } 
        }
        public string CurrentTc
        {
            get
            {
                return m_CurrentTc;
            }
        }
        /// <summary>
        /// Layout is one byte for the encoder state, one for the video format, four for the status
        /// length, then the status as ASCII. The length counts characters, which equals the byte
        /// count because ASCII encoding writes one byte per character. m_Status must already be
        /// set, by the three-argument constructor or by FromByte, or Length throws.
        /// </summary>
        public byte[] ToByte()
        {

            List<byte> lByteEvoloCdmData = new List<byte>();
            // 1. EncStatus
            lByteEvoloCdmData.Add((byte)m_EncStatus);
            // 2. VideoFormat
            lByteEvoloCdmData.Add((byte)m_VideoFormat);
            // 3. status lenght
            foreach (byte b in Converter.Int32ToByteArray(m_Status.Length))
            {
                lByteEvoloCdmData.Add(b);
            }
            // 4. status
            foreach (byte b in ASCIIEncoding.ASCII.GetBytes(m_Status))
            {
                lByteEvoloCdmData.Add(b);
            }

            return lByteEvoloCdmData.ToArray();            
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
                m_EncStatus = (Cdm2EncStatus)_ByteData[lStartCounterPos];
                lStartCounterPos += 1;
                m_VideoFormat = (Cdm2VideoFormat)_ByteData[lStartCounterPos];
                lStartCounterPos += 1;
                // Reads the length with BitConverter.ToInt32, so it must match the byte order
                // Converter.Int32ToByteArray wrote in ToByte.
                int statusLen = BitConverter.ToInt32(_ByteData, lStartCounterPos);
                lStartCounterPos += 4;
                m_Status = ASCIIEncoding.ASCII.GetString(_ByteData, lStartCounterPos, statusLen);
                lStartCounterPos += statusLen;
                // Re-parses the string read from the buffer. Fields for keys absent from that
                // string keep their earlier values.
                Init(m_EncStatus, m_Status, m_VideoFormat);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // For example, starting at 0 with a 20-character status, the result is 0 + 1 + 1 + 4 +
            // 20 = 26. If an exception was caught, the position reached before the failure is
            // returned.
            return lStartCounterPos;
        }

        public override string ToString()
        {
            return string.Format("Cdm2EncoderStatus: {0} {1} {2} {3} {4} {5} {6} /*{7}*/",
                                    base.ToString(),
                                    m_Status,
                                    m_DynProf,
                                    m_AspectRatio,
                                    m_BufferLoad.ToString(),
                                    ((Cdm2EncStatus)m_EncStatus).ToString(),
                                    m_EncodedFrames.ToString(),
                                    m_CurrentTc);
        }

    }
}
