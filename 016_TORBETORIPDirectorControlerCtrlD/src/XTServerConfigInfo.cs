/*
 * A flat description of a server configuration, filled once from a logic-layer
 * ILogicXTServerConfigInfo. The source constructor copies counts and preformatted strings into
 * plain properties. It derives the audio status text from one byte of the audio mode and formats
 * the config id as at least two digits. These properties raise no change notifications. An
 * exception during the copy is logged under m_LogType, and every property not yet set keeps its
 * default.
 */
using System;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class XTServerConfigInfo : ICtrlXTServerConfigInfo
    {
        #region ICtrlXTServerConfigInfo Members

        public String AspectRatio
        {
            get;
            set;
        }

        public String AudioChannel
        {
            get;
            set;
        }

        public String AudioFormat
        {
            get;
            set;
        }

        public String AudioStatus
        {
            get;
            set;
        }

        public String BitRate
        {
            get;
            set;
        }

        public String CodecType
        {
            get;
            set;
        }

        public String ConfigName
        {
            get;
            set;
        }

        public String ConfigNumber
        {
            get;
            set;
        }

        public UInt32 MonoChannel
        {
            get;
            set;
        }

        public UInt32 Players
        {
            get;
            set;
        }

        public UInt32 Recorders
        {
            get;
            set;
        }

        public String VideoResolution
        {
            get;
            set;
        }

        public String VideoStandard
        {
            get;
            set;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this name is already set when the
        /// constructor's catch block logs with it.
        /// </summary>
        protected String m_LogType = "XTServerConfigInfo";

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Leaves every string property null and every count at zero.
        /// </summary>
        public XTServerConfigInfo()
        {
        }

        public XTServerConfigInfo(ILogicXTServerConfigInfo _source)
        {
            try
            {
                // BitConverter.GetBytes uses the machine's byte order, and index 1 is the second
                // byte. On a little-endian machine, a mode of 256 (bytes 00 01) gives 1 and "Audio
                // on", while 1 (bytes 01 00) gives 0 and "Audio off".
                Byte[] audioMode = BitConverter.GetBytes(_source.AudioMode.Value);
                Byte FirstByteAudioMode = (Byte)audioMode[1];

                if (FirstByteAudioMode == 1)
                {
                    AudioStatus = "Audio on";
                }
                else
                {
                    AudioStatus = "Audio off";
                }

                ConfigName = _source.ConfigName.Value;
                // The "00" format pads to at least two digits: 7 becomes "07", 12 stays "12" and
                // 123 stays "123".
                ConfigNumber = _source.ConfigId.Value.ToString("00");
                MonoChannel = _source.NbMonosPerChannel.Value;
                Players = _source.NbPlayers.Value;
                Recorders = _source.NbRecorders.Value;
                CodecType = _source.sCodecType;
                AudioFormat = _source.sAudioFormat;
                VideoResolution = _source.sVideoResolution;
                VideoStandard = _source.sVideoStandard;
                AspectRatio = _source.sAspectRatio;
                BitRate = _source.sBitRate;
                AudioChannel = _source.sAudioChannel;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

        }

        #endregion
    }
}
