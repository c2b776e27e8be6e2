using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Class that implements the ILogicXTServerConfigInfo interface
    /// </summary>
    internal class XTServerConfigInfo : ILogicXTServerConfigInfo
    {
        #region Properties

        /// <summary>
        /// AudioMode property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> AudioMode
        {
            get;
            private set;
        }
        /// <summary>
        /// BitRate property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> BitRate
        {
            get;
            private set;
        }
        /// <summary>
        /// CodecType property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> CodecType
        {
            get;
            private set;
        }
        /// <summary>
        /// ConfigId property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> ConfigId
        {
            get;
            private set;
        }
        /// <summary>
        /// ConfigName property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<string> ConfigName
        {
            get;
            private set;
        }
        /// <summary>
        /// NbMonosPerChannel property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> NbMonosPerChannel
        {
            get;
            private set;
        }
        /// <summary>
        /// NbPlayers property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> NbPlayers
        {
            get;
            private set;
        }
        /// <summary>
        /// NbRecorders property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> NbRecorders
        {
            get;
            private set;
        }
        /// <summary>
        /// Storage property of type ILogicStorage 
        /// </summary>
        public ILogicStorage Storage
        {
            get;
            set;
        }
        /// <summary>
        /// XTServerVideoStandard property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<UInt32> XTServerVideoStandard
        {
            get;
            private set;
        }

        #endregion Properties

        #region String Properties for CodecType

        /// <summary>
        /// sCodecType property of type string
        /// </summary>
        public string sCodecType
        {
            get;
            set;
        }
        /// <summary>
        /// sAudioFormat property of type string
        /// </summary>
        public string sAudioFormat
        {
            get;
            set;
        }
        /// <summary>
        /// sVideoResolution property of type string
        /// </summary>
        public string sVideoResolution
        {
            get;
            set;
        }
        /// <summary>
        /// sVideoStandard property of type string
        /// </summary>
        public string sVideoStandard
        {
            get;
            set;
        }
        /// <summary>
        /// sAspectRatio property of type string
        /// </summary>
        public string sAspectRatio
        {
            get;
            set;
        }
        /// <summary>
        /// sBitRate property of type string
        /// </summary>
        public string sBitRate
        {
            get;
            set;
        }
        /// <summary>
        /// sAudioChannel property of type string
        /// </summary>
        public string sAudioChannel
        {
            get;
            set;
        }
        #endregion

        protected String m_LogType = "LogicData";

        /// <summary>
        /// Constructor for XtServerConfigInfo
        /// </summary>
        public XTServerConfigInfo()
        {
            // Only the numeric and name wrappers are created here; Storage and the readable codec
            // strings stay null unless the copy constructor fills them.
            AudioMode = new DataPrimitif<UInt32>();
            BitRate = new DataPrimitif<UInt32>();
            CodecType = new DataPrimitif<UInt32>();
            ConfigId = new DataPrimitif<UInt32>();
            ConfigName = new DataPrimitif<String>();
            NbMonosPerChannel = new DataPrimitif<UInt32>();
            NbPlayers = new DataPrimitif<UInt32>();
            NbRecorders = new DataPrimitif<UInt32>();
            XTServerVideoStandard = new DataPrimitif<UInt32>();
        }
        /// <summary>
        /// Constructor accepts a IDAXtServerConfigInfo object
        /// </summary>
        public XTServerConfigInfo(IDAXtServerConfigInfo _source)
            :
            this()
        {
            // Exceptions are logged and swallowed, so a failure in the codec lookup still leaves
            // the numeric fields already copied.
            try
            {
                AudioMode.CopyFrom(_source.AudioMode);
                BitRate.CopyFrom(_source.BitRate);
                CodecType.CopyFrom(_source.CodecType);
                ConfigId.CopyFrom(_source.ConfigId);
                ConfigName.CopyFrom(_source.ConfigName);
                NbMonosPerChannel.CopyFrom(_source.NbMonosPerChannel);
                NbPlayers.CopyFrom(_source.NbPlayers);
                NbRecorders.CopyFrom(_source.NbRecorders);
                XTServerVideoStandard.CopyFrom(_source.XTServerVideoStandard);

                // Storage is only built when the source has one, otherwise it stays null.
                if (_source.Storage != null)
                {
                    Storage = LogicFactoryInternal.Instance.CreateILogicStorage(m_LogType, _source.Storage);
                }

                // The raw server configuration is wrapped so the codec manager can match it to one
                // of its known codec descriptions.
                IDAXtConfigCodecManagerDataObject XTCodecManager
                    = DAFactory.Instance.CreateIDAXtConfigCodecManagerDataObject(m_LogType, _source);

                IDAIpDirectorCodecManagerDataOject IpDirectorCodecManager
                    = DAStatic.Instance.CodecManager.GetFromXtConfig(XTCodecManager);

                // When no known codec description matches this configuration, all seven readable
                // strings stay null instead of holding placeholder text.
                if (IpDirectorCodecManager != null)
                {
                    // Each enum value is cast to int to index the codec data tables; the Text of
                    // each entry is what gets stored for display.
                    sCodecType = DAStatic.Instance.CodecManagerData.GetVideoCodec((int)IpDirectorCodecManager.VideoCodec).Text;
                    sAudioFormat = DAStatic.Instance.CodecManagerData.GetAudioCodec((int)IpDirectorCodecManager.AudioCodec).Text;
                    sVideoResolution = DAStatic.Instance.CodecManagerData.GetResolution((int)IpDirectorCodecManager.Resolution).Text;
                    sVideoStandard = DAStatic.Instance.CodecManagerData.GetXTConfigVideoStd((int)IpDirectorCodecManager.XTConfigVideoStd).Text;
                    sAspectRatio = DAStatic.Instance.CodecManagerData.GetAspectRatio((int)IpDirectorCodecManager.AspectRatio).Text;
                    sBitRate = DAStatic.Instance.CodecManagerData.GetVideoBitRate((int)IpDirectorCodecManager.VideoBitRate).Text;
                    sAudioChannel = DAStatic.Instance.CodecManagerData.GetAudioType((int)IpDirectorCodecManager.AudioType).Text;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

    }
}
