/*
 * Converts playlist and user settings between stored text and runtime values. It handles colours
 * in their Color.ToString form or an "A=.. R=.. G=.. B=.." hex form, and turns variable-speed
 * strings into a fixed "+XXX%" form or a packed integer. It also maps display labels to and from
 * enum-style names for speed, auxiliary output, start mode, XT structure and default transition.
 * Every method is static and reads only the two static fields, so calls can come in any order.
 * FromARGBValue writes the hex layout that ColorFromStringValue and FromDgvPlaylistValue read back
 * by fixed offsets. Each method catches its own exceptions, logs them under the shared category
 * and returns a fallback such as red, false or an error string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Holds no instance state, and no method shown writes the two static fields below, so the
    /// converters have no side effects apart from logging.
    /// </summary>
    internal static class SettingFactory
    {

        #region Variables
        /// <summary>
        /// Upper bound on the multiplier in "NX" speed strings; with the base speed 600 it keeps
        /// 600 × 100 = 60000 inside UInt16's 65535 limit in StringSpeedConverter.
        /// </summary>
        private static ushort m_MaxXValueForFFSpeed = 100;
        /// <summary>
        /// Log category passed with every exception this class records.
        /// </summary>
        private static String m_LogType = "UserManager";
        #endregion

        #region Static Methods

        //-----------------------------------------------------------------------------
        public static System.Drawing.Color ColorFromStringValue(string value)
        {
            // Red is the result whenever the text matches neither recognised form; a null value
            // makes StartsWith throw, which the outer catch logs and also turns into red.
            System.Drawing.Color playbackColor = Color.Red;

            try
            {
                // Handles the Color.ToString layout, either "Color [Red]" for a named colour or
                // "Color [A=255, R=10, G=20, B=30]" for an ARGB one.
                if (value.StartsWith("Color ["))
                {
                    string cleanColorText = value.Replace("Color [", "");
                    // Strips the wrapper, leaving "Red" or "A=255, R=10, G=20, B=30".
                    value = cleanColorText.TrimEnd(new char[] { ']' });
                    try
                    {
                        // Case-insensitive parse of a named colour; an ARGB payload is not a
                        // KnownColor name, so Enum.Parse throws and control falls to the decimal
                        // parse below.
                        KnownColor knownColor = (System.Drawing.KnownColor)Enum.Parse(typeof(System.Drawing.KnownColor), value, true);
                        playbackColor = Color.FromKnownColor(knownColor);
                        return playbackColor;
                    }
                    catch (Exception)
                    {

                        // Splitting "A=255, R=10, G=20, B=30" on commas gives "A=255", " R=10", "
                        // G=20", " B=30"; the alpha item has no leading space, so it skips two
                        // characters while the others skip three (space, letter, equals sign).
                        string[] rgbValues = value.Split(new char[] { ',' });
                        string alpha = rgbValues[0].Substring(2, rgbValues[0].Length - 2);
                        string red = rgbValues[1].Substring(3, rgbValues[1].Length - 3);
                        string green = rgbValues[2].Substring(3, rgbValues[2].Length - 3);
                        string blue = rgbValues[3].Substring(3, rgbValues[3].Length - 3);
                        // A parse failure here escapes this inner catch and is handled by the
                        // outer one, which logs it and returns red.
                        int A = int.Parse(alpha);
                        int R = int.Parse(red);
                        int G = int.Parse(green);
                        int B = int.Parse(blue);
                        playbackColor = Color.FromArgb(A, R, G, B);
                        return playbackColor;
                    }
                }

                // The second form is the lower-case hex text written by FromARGBValue, for example
                // "A=ff R=0a G=14 B=1e".
                if (System.Text.RegularExpressions.Regex.Match(value, "A=[0-9a-fA-F]*\\s*R=[0-9a-fA-F]*\\s*G=[0-9a-fA-F]*\\s*B=[0-9a-fA-F]*\\s*").Success)
                {
                    // Fixed offsets 2, 7, 12 and 17 pick the two hex digits after each "X=" in
                    // that 19-character layout, so "A=ff R=0a G=14 B=1e" gives 255, 10, 20, 30.
                    string Alpha = value.Substring(2, 2);
                    string Red = value.Substring(7, 2);
                    string Green = value.Substring(12, 2);
                    string Blue = value.Substring(17, 2);

                    int argbA = System.Convert.ToInt32(Alpha, 16);
                    int argbR = System.Convert.ToInt32(Red, 16);
                    int argbG = System.Convert.ToInt32(Green, 16);
                    int argbB = System.Convert.ToInt32(Blue, 16);
                    playbackColor = Color.FromArgb(argbA, argbR, argbG, argbB);
                }

                return playbackColor;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return Color.Red;
            }
        }
        //-----------------------------------------------------------------------------
        public static bool ValidateVarSpeedString(ref string speed)
        {
            // Fallback written back into speed on every rejected input.
            string errorString = "100%";
            try
            {
                // A null input becomes "100%", which then passes the checks below and comes out as
                // "+100%" with a true result.
                if (speed == null)
                {
                    speed = errorString;
                }
                // Leading plus signs and trailing percent signs are removed, so "+075%", "75%" and
                // "75" all reach the parse as "75".
                speed = speed.TrimStart(new char[] { '+' });
                speed = speed.TrimEnd(new char[] { '%' });
                Int32 value = 50;
                try
                {
                    // Non-numeric text such as "2X" throws here and is reported as invalid rather
                    // than logged.
                    value = Convert.ToInt32(speed);
                }
                catch
                {
                    speed = errorString;
                    return false;
                }

                // The accepted range is 1 to 300 inclusive; 0, negatives and anything above 300
                // are replaced by the fallback.
                if (value < 1 || value > 300)
                {
                    speed = errorString;
                    return false;
                }

                //make sure of the string format +XXX%
                speed = String.Format("+{0:000}%", value);

                return true;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return false;
            }
        }
        //-----------------------------------------------
        public static string FromDgvPlaylistValue(string value)
        {
            // Reads the same fixed-offset hex layout that FromARGBValue writes and returns the
            // colour as the decimal text of its signed 32-bit ARGB value; "A=ff R=00 G=00 B=00"
            // yields "-16777216" because an alpha of 255 sets the sign bit. Nothing checks the
            // text first, so a short or non-hex input throws and gives "Error".
            try
            {
                string alpha = value.Substring(2, 2);
                string red = value.Substring(7, 2);
                string green = value.Substring(12, 2);
                string blue = value.Substring(17, 2);

                int a = System.Convert.ToInt32(alpha, 16);
                int r = System.Convert.ToInt32(red, 16);
                int g = System.Convert.ToInt32(green, 16);
                int b = System.Convert.ToInt32(blue, 16);

                System.Drawing.Color c = System.Drawing.Color.FromArgb(a, r, g, b);

                return c.ToArgb().ToString();
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error";
            }
        }
        //-----------------------------------------------
        public static string FromARGBValue(byte A, byte R, byte G, byte B)
        {
            try
            {
                // Two-digit lower-case hex per channel, so (255, 10, 20, 30) becomes "A=ff R=0a
                // G=14 B=1e"; this is the layout the offset-based parsers above expect.
                return String.Format("A={0:x2} R={1:x2} G={2:x2} B={3:x2}", A, R, G, B);
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error";
            }
        }
        //-----------------------------------------------
        public static string StringConverter(string str)
        {
            try
            {
                // Translates in both directions between speed labels such as "50%" or "3X" and
                // their enum-style names; the first group maps labels to names and the second maps
                // names back. Matching is exact and case-sensitive, with no trimming.
                switch (str)
                {
                    // Unknown is its own name, so it round-trips unchanged.
                    case "Unknown":
                        return "Unknown";

                    case "50%":
                        return "FiftyPerCent";

                    case "5X":
                        return "FiveTimes";

                    case "100%":
                        return "OneHundredPerCent";

                    case "166%":
                        return "OneHundredSixtySixPerCent";

                    case "133%":
                        return "OneHundredThirtyThreePerCent";

                    case "75%":
                        return "SeventyFivePerCent";

                    case "66%":
                        return "SixtySixPerCent";

                    case "10X":
                        return "TenTimes";

                    case "35X":
                        return "ThirtyFiveTimes";

                    case "33%":
                        return "ThirtyThreePerCent";

                    case "366%":
                        return "ThreeHundredSixtySixPerCent";

                    case "333%":
                        return "ThreeHundredThirtyThreePerCent";

                    case "3X":
                        return "ThreeTimes";

                    case "25%":
                        return "TwentyFivePerCent";

                    case "200%":
                        return "TwoHundredPerCent";

                    case "2X":
                        return "TwoHundredPerCent";

                    case "266%":
                        return "TwoHundredSixtySixPerCent";

                    case "233%":
                        return "TwoHundredThirtyThreePerCent";

                    case "FiftyPerCent":
                        return "50%";

                    case "FiveTimes":
                        return "5X";

                    case "OneHundredPerCent":
                        return "100%";

                    case "OneHundredSixtySixPerCent":
                        return "166%";

                    case "OneHundredThirtyThreePerCent":
                        return "133%";

                    case "SeventyFivePerCent":
                        return "75%";

                    case "SixtySixPerCent":
                        return "66%";

                    case "TenTimes":
                        return "10X";

                    case "ThirtyFiveTimes":
                        return "35X";

                    case "ThirtyThreePerCent":
                        return "33%";

                    case "ThreeHundredSixtySixPerCent":
                        return "366%";

                    case "ThreeHundredThirtyThreePerCent":
                        return "333%";

                    case "ThreeTimes":
                        return "3X";

                    case "TwentyFivePerCent":
                        return "25%";

                    case "TwoHundredPerCent":
                        return "200%";

                    case "TwoHundredSixtySixPerCent":
                        return "266%";

                    case "TwoHundredThirtyThreePerCent":
                        return "233%";

                    default:
                        {
                            // Unmatched input, including null, lands here; the throw is caught
                            // just below, so callers receive the error string instead of an
                            // exception.
                            throw new System.ApplicationException(str + " is not recognized as a meaningfull string");
                        }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error in EnumStringFromString";
            }
        }
        //-----------------------------------------------
        public static int StringSpeedConverter(string str)
        {
            try
            {
                // Base speed 600 is the unit both branches scale; the result packs modeSpeed into
                // the upper 16 bits and speed into the lower 16.
                UInt16 speed = 600;
                UInt16 modeSpeed;
                UInt16 valueStr;

                str = str.Trim();

                // After trimming, leading spaces, zeros and sign characters are dropped, so
                // "+050%" becomes "50%" and "-50%" is read the same as "50%".
                str = str.TrimStart(new char[] { ' ', '0', '+', '-' });

                if (str.Contains("%"))
                {
                    // The percent form scales the base: "50%" gives 50 × 600 / 100 = 300, and the
                    // method returns 300 × 65536 + 600 = 19661400. The product is computed in int
                    // before the UInt16 cast.
                    valueStr = System.Convert.ToUInt16(str.Substring(0, str.IndexOf('%')));
                    modeSpeed = (UInt16)((valueStr * speed) / 100);
                }
                else if (str.Contains("X"))
                {
                    // The multiplier form: "3X" gives 3 × 600 = 1800, and the method returns 1800
                    // × 65536 + 600 = 117965400. Only an upper-case X is recognised.
                    valueStr = System.Convert.ToUInt16(str.Substring(0, str.IndexOf('X')));
                    // Clamped, so 150X is treated as 100X.
                    if (valueStr > m_MaxXValueForFFSpeed)
                    {
                        valueStr = m_MaxXValueForFFSpeed;
                    }
                    modeSpeed = (UInt16)(speed * valueStr);
                }
                else if (str.Contains("Unknown"))
                {
                    // Unknown sets the low half to 0 and the high half to 600, giving 600 × 65536
                    // = 39321600, the same value the catch block returns.
                    speed = 0;
                    modeSpeed = 600;
                }
                else
                {
                    // Any other text keeps both halves at 600, giving 39322200.
                    modeSpeed = 600;
                }
                return modeSpeed * 65536 + speed;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Parse failures such as "abc%", an empty number before the suffix, or a number
                // above 65535 end here.
                return 39321600;
            }
        }
        //-----------------------------------------------
        public static string AuxOutputStringConverter(string str)
        {
            try
            {
                // Trims first, then maps each of three auxiliary-output names to its display label
                // and back; unmatched text throws and becomes an error string in the catch, and a
                // null input fails at Trim and takes the same path.
                str = str.Trim();
                switch (str)
                {
                    case "OnPRVAudioOutput":
                        return "On PRV audio output";

                    case "OnPRVand781516":
                        return "On PRV and 7/8 - 15/16";

                    case "OnPGMAudioOutput":
                        return "On PGM audio output";

                    case "On PRV audio output":
                        return "OnPRVAudioOutput";

                    case "On PRV and 7/8 - 15/16":
                        return "OnPRVand781516";

                    case "On PGM audio output":
                        return "OnPGMAudioOutput";

                    default:
                        throw new System.ApplicationException(str + " is not recognized as a meaningfull auxilliary output string");
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error in AuxOutputStringConverter";
            }
        }
        //-----------------------------------------------
        public static string StartModeStringConverter(string str)
        {
            try
            {
                // Unlike the auxiliary-output converter, unmatched text is returned trimmed rather
                // than treated as an error, so already-converted or unexpected values pass
                // through.
                str = str.Trim();
                switch (str)
                {
                    case "OnTime":
                        return "On Time";

                    case "OnGPI":
                        return "On GPI";

                    case "On Time":
                        return "OnTime";

                    case "On GPI":
                        return "OnGPI";
                }
                return str;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error in StartModeStringConverter";
            }
        }

        //-----------------------------------------------
        public static string XTStructureStringConverter(string str)
        {
            try
            {
                // Follows the same pass-through pattern as the start-mode converter: the three XT
                // display choices map to their names and back, and anything else comes back
                // trimmed.
                str = str.Trim();
                switch (str)
                {
                    case "DoNotDisplay":
                        return "Do not display";
                    case "DisplayXTNoPageBank":
                        return "Display XT no page bank";
                    case "DisplayXTWithPageBank":
                        return "Display XT with page bank";

                    case "Do not display":
                        return "DoNotDisplay";
                    case "Display XT no page bank":
                        return "DisplayXTNoPageBank";
                    case "Display XT with page bank":
                        return "DisplayXTWithPageBank";
                }

                return str;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error in XTStructureStringConverter";
            }
        }

        //-------------------------------------------------
        public static string DefTranStringConverter(string str)
        {
            try
            {
                // Maps the three default-transition behaviours between name and label; strResult
                // is set on every branch, and the default passes the trimmed input through.
                str = str.Trim();
                string strResult = null;

                switch (str)
                {
                    case "StopOnFirstFrameCurrentClip":
                        strResult = "Stop on first frame current clip";
                        break;
                    case "StopOnLastFramePreviousClip":
                        strResult = "Stop on last frame previous clip";
                        break;
                    case "StopOnLastFrameWaitAndJumpFirstFrame":
                        strResult = "Stop on last frame, wait and jump to first frame";
                        break;

                    case "Stop on first frame current clip":
                        strResult = "StopOnFirstFrameCurrentClip";
                        break;
                    case "Stop on last frame previous clip":
                        strResult = "StopOnLastFramePreviousClip";
                        break;
                    case "Stop on last frame, wait and jump to first frame":
                        strResult = "StopOnLastFrameWaitAndJumpFirstFrame";
                        break;
                    default:
                        strResult = str;
                        break;
                }
                return strResult;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return "Error in StartModeStringConverter";
            }
        }
        //-----------------------------------------------
        public static bool IsVisible(string str)
        {
            try
            {

                // Takes enum-style speed names, the output side of StringConverter, not labels
                // like "50%"; only the names listed with true return true, and anything else,
                // including null, returns false.
                switch (str)
                {
                    case "Unknown":
                        return true;

                    case "FiftyPerCent":
                        return true;

                    case "FiveTimes":
                        return true;

                    case "OneHundredPerCent":
                        return true;

                    case "OneHundredSixtySixPerCent":
                        return false;

                    case "OneHundredThirtyThreePerCent%":
                        return false;

                    case "SeventyFivePerCent":
                        return true;

                    case "SixtySixPerCent":
                        return false;

                    case "TenTimes":
                        return true;

                    case "ThirtyFiveTimes":
                        return true;

                    case "ThirtyThreePerCent":
                        return true;

                    case "ThreeHundredSixtySixPerCent%":
                        return false;

                    case "ThreeHundredThirtyThreePerCent":
                        return false;

                    case "ThreeTimes":
                        return true;

                    case "TwentyFivePerCent":
                        return true;

                    case "TwoHundredPerCent":
                        return true;

                    case "TwoHundredSixtySixPerCent%":
                        return false;

                    case "TwoHundredThirtyThreePerCent":
                        return false;

                    default:
                        {
                            return false;
                        }
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return false;
            }
        }
        #endregion
    }

}
