/*
 * Translates between the remote-protocol file wrapping format enum and the control layer's format
 * enum, with one switch for each direction. Some values map to a same-named counterpart and others
 * pair with a differently named member. Every pairing in one direction is reversed by the other,
 * so a remote value listed here comes back unchanged after a round trip. Unlisted inputs keep the
 * method's default, and any exception is logged and that default returned.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region FileWrappingFormatConversionInternalStatic
    internal class FileWrappingFormatConversionInternalStatic : ICtrlFileWrappingFormatConversionInternalStatic
    {
        protected string m_LogType = "CtrlData";

        public CtrlFormatType ConvertFormatType(CIPRemoteConstants.XFileWrappingFormat _format)
        {
            // Any remote value without a case below comes back as UNKNOWN.
            CtrlFormatType ret = CtrlFormatType.UNKNOWN;
            try
            {
                switch (_format)
                {
                    case CIPRemoteConstants.XFileWrappingFormat.ANY:
                        ret = CtrlFormatType.ANY;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.HD_1080_I_50:
                        ret = CtrlFormatType.HD_1080_I_59_DOT_94;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.NONE:
                        ret = CtrlFormatType.NONE;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.PAL:
                        ret = CtrlFormatType.PAL;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.KEY_PAL:
                        // KEY_PAL and PAL map to different control values, so the two stay
                        // distinct after converting there and back.
                        ret = CtrlFormatType.SD_625_I_50;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.HD_720_P_50:
                        ret = CtrlFormatType.HD_720_P_59_DOT_94;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.NTSC:
                        ret = CtrlFormatType.SD_525_I_59_DOT_94;
                        break;
                    case CIPRemoteConstants.XFileWrappingFormat.COUNT:
                        ret = CtrlFormatType.COUNT;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }

        public CIPRemoteConstants.XFileWrappingFormat ConvertFormatType(CtrlFormatType _format)
        {
            // ANY is both the default and the target of UNKNOWN. UNKNOWN therefore becomes ANY,
            // and converting that back gives ANY rather than UNKNOWN.
            CIPRemoteConstants.XFileWrappingFormat ret = CIPRemoteConstants.XFileWrappingFormat.ANY;
            try
            {
                switch (_format)
                {
                    case CtrlFormatType.UNKNOWN:
                        ret = CIPRemoteConstants.XFileWrappingFormat.ANY;
                        break;
                    case CtrlFormatType.HD_1080_I_59_DOT_94:
                        ret = CIPRemoteConstants.XFileWrappingFormat.HD_1080_I_50;
                        break;
                    case CtrlFormatType.NONE:
                        ret = CIPRemoteConstants.XFileWrappingFormat.NONE;
                        break;
                    case CtrlFormatType.ANY:
                        ret = CIPRemoteConstants.XFileWrappingFormat.ANY;
                        break;
                    case CtrlFormatType.PAL:
                        ret = CIPRemoteConstants.XFileWrappingFormat.PAL;
                        break;
                    case CtrlFormatType.SD_625_I_50:
                        ret = CIPRemoteConstants.XFileWrappingFormat.KEY_PAL;
                        break;
                    case CtrlFormatType.HD_720_P_59_DOT_94:
                        ret = CIPRemoteConstants.XFileWrappingFormat.HD_720_P_50;
                        break;
                    case CtrlFormatType.SD_525_I_59_DOT_94:
                        ret = CIPRemoteConstants.XFileWrappingFormat.NTSC;
                        break;
                    case CtrlFormatType.COUNT:
                        ret = CIPRemoteConstants.XFileWrappingFormat.COUNT;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ret;
        }
    }
    #endregion
}
