/*
 * Converts configuration enum and numeric values into the forms used by the remote-control
 * constants, and into readable text. The constructor copies the parameter keys of a
 * factory-created IDAConfig into an array. The conversion methods do not depend on that array or
 * on each other. Each converter wraps its switch in a try block; on failure it logs the exception
 * and returns a fixed fallback instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class ConfigStatic:IDAConfigStatic
    {
        /// <summary>
        /// Filled once in the constructor, in the enumeration order of the source collection; the
        /// getter hands out this same array, not a copy.
        /// </summary>
        private DACONFIGPARAM[] m_ConfigTags;
        public DACONFIGPARAM[] ConfigTags
        {
            get { return m_ConfigTags; }
        }

        protected string m_LogType = "DADataObject";
        /// <summary>
        /// The factory is asked for a new IDAConfig with this caller label; only the keys of its
        /// ConfigTags are kept, and the values are discarded.
        /// </summary>
        public ConfigStatic()
        {
            //Extract id config tags to local storage
            IDAConfig ptr_config = DAFactory.Instance.CreateIDAConfig("ConfigStatic");
            // Sized from Count so each key gets one slot; count is the next free index while the
            // keys are copied.
            m_ConfigTags = new DACONFIGPARAM[ptr_config.ConfigTags.Count];
            int count = 0;
            foreach (var configtag in ptr_config.ConfigTags)
            {
                m_ConfigTags[count] = configtag.Key;
                count++;
            }
        }

        /// <summary>
        /// Returns the track count for an audio layout: mono 1, stereo 2, Dolby E 4, AES3 8, and
        /// both Dolby E with AES3 variants 16. Any other value falls back to 1.
        /// </summary>
        public byte ToNumberMono(DACONFIG_AUDIO_TYPE _enumValue)
        {
            byte ret;
            try
            {
                switch (_enumValue)
                {
                    case DACONFIG_AUDIO_TYPE.e_AudioMono:
                        ret = 1;   //Number of mono audio track
                        break;

                    case DACONFIG_AUDIO_TYPE.e_AudioStereo:
                        ret = 2;
                        break;

                    case DACONFIG_AUDIO_TYPE.e_AudioDolbyE:
                        ret = 4;
                        break;

                    case DACONFIG_AUDIO_TYPE.e_AudioAES3:
                        ret = 8;
                        break;

                    case DACONFIG_AUDIO_TYPE.e_AudioDolbyE_and_AES3:
                    case DACONFIG_AUDIO_TYPE.e_AudioDolbyE_and_AES3_D2:
                        ret = 16;
                        break;

                    default:
                        ret = 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A result of 0 marks the exception path, since every switch branch yields a
                // non-zero count.
                ret = 0;
            }
            return ret;
        }

        public string ToIPAddress(uint _value)
        {
            string ret = "";
            try
            {
                string hexAddress = "";
                string str_Decoded = "";
                UInt32 uint32_Decoded = 0;
                // Convert the integer value to a string representing the enter IP address.
                hexAddress = string.Format("{0:X8}", _value);
                // Create the string of the IP address (automatically extracts all the octects from the integer).
                if (hexAddress.Length >= 8)
                {
                    // Decode bytes from right to left.
                    str_Decoded = hexAddress.Substring(hexAddress.Length - 2, 2);
                    // Each pair of hex digits is parsed back to its byte value 0–255; X8 pads any
                    // uint to exactly eight digits, so every offset used here is in range.
                    uint32_Decoded = Convert.ToUInt32(str_Decoded, 16);
                    ret += uint32_Decoded.ToString();
                    // Decode the next byte.
                    str_Decoded = hexAddress.Substring(hexAddress.Length - 4, 2);
                    uint32_Decoded = Convert.ToUInt32(str_Decoded, 16);
                    ret += "." + uint32_Decoded.ToString();
                    // Decode the next byte.
                    str_Decoded = hexAddress.Substring(hexAddress.Length - 6, 2);
                    uint32_Decoded = Convert.ToUInt32(str_Decoded, 16);
                    ret += "." + uint32_Decoded.ToString();
                    // Decode the next byte.
                    str_Decoded = hexAddress.Substring(hexAddress.Length - 8, 2);
                    uint32_Decoded = Convert.ToUInt32(str_Decoded, 16);
                    ret += "." + uint32_Decoded.ToString();
                }
                // Every conversion is logged with its input and result; on an exception the text
                // built so far is returned.
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("ToIPAddress : {0}-->{1}", _value, ret));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Maps the network hardware type to a machine type: Remote_2 gives Remote2, while
        /// Channels_1 and Legacy give Remote1. Unlisted values also give Remote1 but log an error
        /// first.
        /// </summary>
        public CIPRemoteConstants.TypeMachine ToTypeMachine(DACONFIG_NET_HARDWARE_TYPE _enumValue)
        {
            CIPRemoteConstants.TypeMachine ret;
            try
            {
                switch (_enumValue)
                {
                    case DACONFIG_NET_HARDWARE_TYPE.e_NET_HARDWARE_Remote_2:
                        ret = CIPRemoteConstants.TypeMachine.eTypeMachineHwRemote2;
                        break;

                    case DACONFIG_NET_HARDWARE_TYPE.e_NET_HARDWARE_Channels_1:
                    case DACONFIG_NET_HARDWARE_TYPE.e_NET_HARDWARE_Legacy:
                        ret = CIPRemoteConstants.TypeMachine.eTypeMachineHwRemote1;
                        break;

                    default:
                        ret = CIPRemoteConstants.TypeMachine.eTypeMachineHwRemote1;
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "DACONFIG_NET_HARDWARE_TYPE not regognized in conversion to CIPRemoteConstants.TypeMachine");
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = CIPRemoteConstants.TypeMachine.eTypeMachineHwRemote1;
            }
            return ret;
        }

        /// <summary>
        /// Only PAL selects the 25M speed; NTSC, NTSC 59.94 and every other value select 1.485G.
        /// </summary>
        public CIPRemoteConstants.SpeedSDTI ToSpeedSDTI(DACONFIG_NET_TYPE _enumValue)
        {
            CIPRemoteConstants.SpeedSDTI ret;
            try
            {
                switch (_enumValue)
                {
                    case DACONFIG_NET_TYPE.e_NET_PAL:
                        ret = CIPRemoteConstants.SpeedSDTI.eSDTISpeed25M;
                        break;
                    case DACONFIG_NET_TYPE.e_NET_NTSC:
                    case DACONFIG_NET_TYPE.e_NET_NTSC_59_94:
                    default:
                        ret = CIPRemoteConstants.SpeedSDTI.eSDTISpeed1_485G;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = CIPRemoteConstants.SpeedSDTI.eSDTISpeed25M;
            }
            return ret;
        }

        /// <summary>
        /// Each of the five helical recorder types maps to its matching LSM recorder; essence DV
        /// and any unlisted value report no recorder connected.
        /// </summary>
        public CIPRemoteConstants.LsmRecorderType ToLsmRecorderType(DACONFIG_REC_TYPE _enumValue)
        {
            CIPRemoteConstants.LsmRecorderType ret;
            try
            {
                switch (_enumValue)
                {
                    case DACONFIG_REC_TYPE.e_REC_HELICAL_DV:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDV;
                        break;
                    case DACONFIG_REC_TYPE.e_REC_HELICAL_DVCAM:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDVCAM;
                        break;
                    case DACONFIG_REC_TYPE.e_REC_HELICAL_DVC_PRO:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDVCPRO;
                        break;
                    case DACONFIG_REC_TYPE.e_REC_HELICAL_DVC_PRO_4_1:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDVCPRO41;
                        break;
                    case DACONFIG_REC_TYPE.e_REC_HELICAL_DVC_PRO_3_1:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDVCPRO31;
                        break;
                    case DACONFIG_REC_TYPE.e_REC_ESSENCE_DV:
                    default:
                        ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_NOT_CONNECTED;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret = CIPRemoteConstants.LsmRecorderType.LSM_RECORDER_HELICALDVCPRO31;
            }
            return ret;
        }
    }
}
