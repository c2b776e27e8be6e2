/*
 * Converts aspect-ratio enum values between the controller data layer and the logic layer, in both
 * directions. Two overloads share one name, and the argument type picks which one runs. Each
 * overload starts from the target's unknown value, switches over the five named ratios and returns
 * the match. Any other input, including the source's own unknown member, comes back as unknown.
 * Both overloads log exceptions under the shared log type field and still return a value.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{

    ///
    /// <summary>
    /// Provide Conversion methods between Ctrl layer and Logic layer
    /// </summary>
    ///
    internal class EdlEnumConversionInternalStatic : ICtrlEdlEnumConversionInternalStatic
    {

        /// <summary>
        /// Convert the logic Aspect Ratio to a ctrl Aspect Ratio
        /// </summary>
        /// <param name="_aspectRatio">logic aspect ratio</param>
        /// <returns>CtrlAspectRatio</returns>
        public CtrlData.CtrlAspectRatio ConvertAspectRatio(LogicAspectRatio _aspectRatio)
        {
            // Starting from unknown means any input without a case returns unknown instead of
            // throwing; for example, LOGIC_UNKNOWN_ASPECT_RATIO reaches the default branch and
            // yields CTRL_UNKNOWN_ASPECT_RATIO.
            CtrlAspectRatio converter = CtrlAspectRatio.CTRL_UNKNOWN_ASPECT_RATIO ;
            try
            {

                switch (_aspectRatio)
                {
                    // Each case maps one logic member to the ctrl member with the same suffix, so
                    // a new ratio needs a case here and in the reverse overload.
                    case LogicAspectRatio.LOGIC_ASPECT_RATIO_STANDARD:  { converter = CtrlAspectRatio.CTRL_ASPECT_RATIO_STANDARD; }           break;
                    case LogicAspectRatio.LOGIC_ASPECT_RATIO_WIDE:      { converter = CtrlAspectRatio.CTRL_ASPECT_RATIO_WIDE; }               break;
                    case LogicAspectRatio.LOGIC_ASPECT_RATIO_16X9:      { converter = CtrlAspectRatio.CTRL_ASPECT_RATIO_16X9; }               break;
                    case LogicAspectRatio.LOGIC_ASPECT_RATIO_4X3:       { converter = CtrlAspectRatio.CTRL_ASPECT_RATIO_4X3; }               break;
                    case LogicAspectRatio.LOGIC_ASPECT_RATIO_9X16:      { converter = CtrlAspectRatio.CTRL_ASPECT_RATIO_9X16; }      break;
                    // Unmatched values leave converter at unknown.
                    default:break;
                }
            }
            catch (Exception ex)
            {
                // After logging, execution continues, so the caller gets whatever converter held
                // when the exception occurred.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return converter;
        }

        /// <summary>
        /// Convert a Ctrl Aspect Ratio to a Logic Aspect Ratio
        /// </summary>
        /// <param name="_aspectRatio">ctrl aspect ratio</param>
        /// <returns>LogicAspectRatio</returns>
        public LogicAspectRatio ConvertAspectRatio(CtrlData.CtrlAspectRatio _aspectRatio)
        {
            // Mirrors the logic-to-ctrl overload, with the logic unknown value as the fallback.
            LogicAspectRatio converter = LogicAspectRatio.LOGIC_UNKNOWN_ASPECT_RATIO ;
            try
            {

                switch (_aspectRatio)
                {
                    case CtrlAspectRatio.CTRL_ASPECT_RATIO_STANDARD:      { converter = LogicAspectRatio.LOGIC_ASPECT_RATIO_STANDARD; }           break;
                    case CtrlAspectRatio.CTRL_ASPECT_RATIO_WIDE:          { converter = LogicAspectRatio.LOGIC_ASPECT_RATIO_WIDE; }               break;
                    case CtrlAspectRatio.CTRL_ASPECT_RATIO_16X9:          { converter = LogicAspectRatio.LOGIC_ASPECT_RATIO_16X9; }               break;
                    case CtrlAspectRatio.CTRL_ASPECT_RATIO_4X3:           { converter = LogicAspectRatio.LOGIC_ASPECT_RATIO_4X3; }               break;
                    case CtrlAspectRatio.CTRL_ASPECT_RATIO_9X16:          { converter = LogicAspectRatio.LOGIC_ASPECT_RATIO_9X16; }      break;
                    // CTRL_UNKNOWN_ASPECT_RATIO and any other unlisted ctrl value fall here and
                    // return LOGIC_UNKNOWN_ASPECT_RATIO.
                    default: break;
                }
            }
            catch (Exception ex)
            {
                // Logs under the same log type field as the other overload.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return converter;
        }

        #region private data member declarations
        /// <summary>the logger type</summary>
        protected string m_LogType = "CtrlData";
        #endregion




    }
}
