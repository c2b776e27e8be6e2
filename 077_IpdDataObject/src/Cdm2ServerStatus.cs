/*
 * Holds a server status made of a state byte and a semicolon-separated key=value string. From that
 * string Init parses the encoder name, preview path, preview drop frequency and buffer load,
 * storing them for the properties to return. ToByte and FromByte move the state, the string length
 * and the ASCII string through a byte array, and FromByte ends with a fresh Init.
 */
namespace IpdDataObject
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using CLog = global::Log.CLog;
    using static RenlaNix.CConvert;

    [Serializable]
    public class Cdm2ServerStatus
    {
        #region Message param list definition
        /// <summary>
        /// Keys matched exactly by the switch in Init; other keys are ignored.
        /// </summary>
        public const string MethodParamNameSrvStatusEncoderName            = "EncoderName";
        // Image preview web path
        public const string MethodParamNameSrvStatusImgPreviewWebPath      = "ImgPreviewWebPath";
        // Image web frequency in ms
        public const string MethodParamNameSrvStatusImgPreviewWebDropFrq   = "ImgPreviewWebDropFrq";
        public const string MethodParamNameSrvStatusSrvBufferLoad          = "SrvBufferLoad";
        #endregion

        private string m_EncoderName;
        private string m_ImgPreviewWebPath;
        private int m_ImgPreviewWebDropFreq;
        private float m_BufferLoad;
        private string m_Status;        
        private Cdm2SrvStatus m_SrvStatus;
        /// <summary>
        /// Passed as the log type to every CLog call in this class.
        /// </summary>
        private int m_LogType = 98;

        public Cdm2ServerStatus(Cdm2SrvStatus srvStatus, string status)
        {
            Init(srvStatus, status);
        }
        public Cdm2ServerStatus()
        {            
        }

        /// <summary>
        /// For example, "EncoderName=E1;SrvBufferLoad=0.5" sets m_EncoderName to "E1" and
        /// m_BufferLoad to 0.5. A null status throws at Split, and a parse failure propagates out
        /// of Init, leaving later keys unread.
        /// </summary>
        private void Init(Cdm2SrvStatus srvStatus, string status)
        {
            m_Status = status;
            m_SrvStatus = srvStatus;
            string[] arr = status.Split(new char[] { ';' },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in arr)
            {
                // Limited to two parts, so only the first '=' separates key from value and the
                // value may itself contain '='.
                string[] nodes = s.Split(new char[] { '=' }, 2);
                if (nodes.Length < 2)
                {
                    CLog.Log.AddError(m_LogType, "Cdm2ServerStatus: invalid format " + s);
                    continue;
                }

                switch (nodes[0])
                {
                    case Cdm2ServerStatus.MethodParamNameSrvStatusEncoderName:
                        m_EncoderName = nodes[1];
                        break;
                    case Cdm2ServerStatus.MethodParamNameSrvStatusImgPreviewWebDropFrq:
                        // Parsed with the current culture, whereas the buffer load below uses the
                        // invariant culture so that a '.' decimal point is always accepted.
                        m_ImgPreviewWebDropFreq = int.Parse(nodes[1]);
                        break;
                    case Cdm2ServerStatus.MethodParamNameSrvStatusImgPreviewWebPath:
                        m_ImgPreviewWebPath = nodes[1];
                        break;
                    case Cdm2ServerStatus.MethodParamNameSrvStatusSrvBufferLoad:
                        m_BufferLoad = float.Parse(nodes[1], CultureInfo.InvariantCulture);
                        break;
                }

            }            
        }

        public string Status
        {
            get
            {
                return m_Status;                
            }
        }
        public Cdm2SrvStatus SrvStatus
        {
            get
            {
                return m_SrvStatus;
            }
        }
        public float BufferLoad
        {
            get { return m_BufferLoad; }
        }
        public string EncoderName
        {
            get
            {
                return m_EncoderName;
            }
        }
        public string ImgPreviewWebPath
        {
            get
            {
                return m_ImgPreviewWebPath;
            }
        }
        public int ImgPreviewWebDropFreq
        {
            get
            {
                return m_ImgPreviewWebDropFreq;
            }
        }

        /// <summary>
        /// Layout is one state byte, four bytes of length, then the ASCII text. "EncoderName=E1" is
        /// 14 characters, giving 19 bytes in total. m_Status must already be set, or Length throws.
        /// </summary>
        public byte[] ToByte()
        {
            List<byte> lByteEvoloCdmData = new List<byte>();
            // 1. Status
            lByteEvoloCdmData.Add((byte)m_SrvStatus);
            // 2. status lenght
            foreach (byte b in Converter.Int32ToByteArray(m_Status.Length))
            {
                lByteEvoloCdmData.Add(b);
            }
            // 3. status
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
                m_SrvStatus = (Cdm2SrvStatus)_ByteData[lStartCounterPos];
                lStartCounterPos += 1;
                // Read with BitConverter.ToInt32, which has to agree on byte order with
                // Converter.Int32ToByteArray used in ToByte.
                int statusLen = BitConverter.ToInt32(_ByteData, lStartCounterPos);
                lStartCounterPos += 4;
                m_Status = ASCIIEncoding.ASCII.GetString(_ByteData, lStartCounterPos, statusLen);
                lStartCounterPos += statusLen;
                // Keys absent from the decoded string keep the values parsed earlier.
                Init(m_SrvStatus, m_Status);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            // For the 19-byte example starting at 0, this returns 19. After a caught exception, it
            // returns the position reached before the failure.
            return lStartCounterPos;
        }

        public override string ToString()
	    {
		    return string.Format("Cdm2ServerStatus: {0} {1} {2} {3} {4}", 
                                    base.ToString(), 
                                    m_EncoderName,
                                    m_ImgPreviewWebPath,
                                    m_ImgPreviewWebDropFreq.ToString(),
                                    m_BufferLoad.ToString());
	    }
    }       
   
}
