/*
 * Converts clip types, and server and encoder status flags, between the DA and Logic enums. Clip
 * types map one to one, and anything unrecognized becomes WsClipTypeError. The status methods
 * start from ErrorMask and rebuild the result from a fixed set of flags tested with HasFlag, so
 * bits outside that set are not carried over. The first flag tested replaces ErrorMask and the
 * later ones are OR-ed in, so ErrorMask stays in the result whenever that first flag is absent. A
 * caught exception is logged under "LogicData" and the partly built value is returned.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;

    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;

    using TORBETOR.IPDirector.Logic.LogicUserManager;

    internal class SourceEnumConversionStatic : ILogicSourceEnumConversionStatic
    {
        /// <summary>
        /// This category string is passed to the log with each exception caught in this class.
        /// </summary>
        protected string m_LogType = "LogicData"; //$codepro.audit.disable staticFieldNamingConvention

        public LogicwsClipType_V01 ConvertLogicClipType(DAwsClipType_V01 _datype)
        {
            // Starting from the error type means both the default branch and the exception path
            // report an error clip type.
            LogicwsClipType_V01 blType = LogicwsClipType_V01.WsClipTypeError;

            try
            {
                switch (_datype)
                {
                    case DAwsClipType_V01.WsClipTypeVideoAndAudio:
                        blType = LogicwsClipType_V01.WsClipTypeVideoAndAudio;
                        break;

                    case DAwsClipType_V01.WsClipTypeAnc:
                        blType = LogicwsClipType_V01.WsClipTypeAnc;
                        break;

                    case DAwsClipType_V01.WsClipTypePids:
                        blType = LogicwsClipType_V01.WsClipTypePids;
                        break;

                    case DAwsClipType_V01.WsClipTypeError:
                        blType = LogicwsClipType_V01.WsClipTypeError;
                        break;

                    // This catches values cast from integers outside the named members.
                    default:
                        blType = LogicwsClipType_V01.WsClipTypeError;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blType;
        }

        #region Cdm2SrvStatusEnum Convert 

        public LogicCdm2SrvStatus ConvertLogicCdm2SrvStatus(DACdm2SrvStatus _datype)
        {
            // ErrorMask stays in the result unless the WarningMask test below replaces it.
            LogicCdm2SrvStatus blStatus = LogicCdm2SrvStatus.ErrorMask;

            try
            {
                // HasFlag is true only when every bit of the mask is set in the input. A match
                // assigns WarningMask instead of OR-ing it, which drops ErrorMask.
                if (_datype.HasFlag(DACdm2SrvStatus.WarningMask))
                {
                    blStatus = LogicCdm2SrvStatus.WarningMask;
                }

                // This is OR-ed onto whatever is held at this point. Critical alone gives
                // ErrorMask | Critical, while WarningMask with Critical gives WarningMask |
                // Critical.
                if (_datype.HasFlag(DACdm2SrvStatus.Critical))
                {
                    blStatus |= LogicCdm2SrvStatus.Critical;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStatus;
        }

        public LogicCdm2EncStatus ConvertLogicCdm2EncStatus(DACdm2EncStatus _datype)
        {
            // ErrorMask remains unless the input has HaveVideo.
            LogicCdm2EncStatus blStatus = LogicCdm2EncStatus.ErrorMask;

            try
            {
                // This is the only assignment that clears ErrorMask, and the three tests after it
                // OR their flags on.
                if (_datype.HasFlag(DACdm2EncStatus.HaveVideo))
                {
                    blStatus = LogicCdm2EncStatus.HaveVideo;
                }

                // Without HaveVideo the result keeps ErrorMask, so an input of HaveVancData alone
                // becomes ErrorMask | HaveVancData.
                if (_datype.HasFlag(DACdm2EncStatus.HaveVancData))
                {
                    blStatus |= LogicCdm2EncStatus.HaveVancData;
                }

                if (_datype.HasFlag(DACdm2EncStatus.WarningMask))
                {
                    blStatus |= LogicCdm2EncStatus.WarningMask;
                }

                if (_datype.HasFlag(DACdm2EncStatus.Critical))
                {
                    blStatus |= LogicCdm2EncStatus.Critical;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStatus;
        }

        public DACdm2SrvStatus ConvertDACdm2SrvStatus(LogicCdm2SrvStatus _logictype)
        {
            // This mirrors ConvertLogicCdm2SrvStatus with the enum types swapped, including the
            // rule that WarningMask replaces ErrorMask.
            DACdm2SrvStatus blStatus = DACdm2SrvStatus.ErrorMask;
            try
            {
                if (_logictype.HasFlag(LogicCdm2SrvStatus.WarningMask))
                {
                    blStatus = DACdm2SrvStatus.WarningMask;
                }

                if (_logictype.HasFlag(LogicCdm2SrvStatus.Critical))
                {
                    // Critical without WarningMask returns DACdm2SrvStatus.ErrorMask | Critical.
                    blStatus |= DACdm2SrvStatus.Critical;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStatus;
        }

        public DACdm2EncStatus ConvertDACdm2EncStatus(LogicCdm2EncStatus _logictype)
        {
            // This follows ConvertLogicCdm2EncStatus in reverse, so HaveVideo again decides
            // whether ErrorMask survives.
            DACdm2EncStatus blStatus = DACdm2EncStatus.ErrorMask;
            try
            {
                if (_logictype.HasFlag(LogicCdm2EncStatus.HaveVideo))
                {
                    blStatus = DACdm2EncStatus.HaveVideo;
                }

                if (_logictype.HasFlag(LogicCdm2EncStatus.HaveVancData))
                {
                    blStatus |= DACdm2EncStatus.HaveVancData;
                }

                if (_logictype.HasFlag(LogicCdm2EncStatus.WarningMask))
                {
                    blStatus |= DACdm2EncStatus.WarningMask;
                }

                if (_logictype.HasFlag(LogicCdm2EncStatus.Critical))
                {
                    // For example, HaveVideo | Critical returns DACdm2EncStatus.HaveVideo |
                    // Critical with no ErrorMask bit.
                    blStatus |= DACdm2EncStatus.Critical;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the flags gathered so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return blStatus;
        }

        #endregion
    }
}
