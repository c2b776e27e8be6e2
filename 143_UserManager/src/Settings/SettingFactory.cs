/*
 * Turns stored setting text into typed setting objects and converts between the string forms that
 * settings use. GetSetting picks a parser and a Setting subclass from the setting type: text,
 * bool, int, colour or one of many CSettingList enums. It returns null when the text cannot be
 * read. The colour helpers write and read a hex "A=hh R=hh G=hh B=hh" layout and also read
 * Color.ToString text. The speed helpers check percentage strings, pack a speed label into one
 * int, and map speed labels and display texts to enum-style names and back. Each public method
 * wraps its body in a catch-all that logs through Log.CLog.Log.AddException with the shared
 * m_LogType field and then returns a fallback value.
 */
namespace Settings
{
    using System;
    using System.Drawing;
    using System.Text.RegularExpressions;

    public static class SettingFactory
    {
        /// <summary>
        /// Log category passed with every exception this class logs.
        /// </summary>
        private static int m_LogType = 32;
        /// <summary>
        /// Upper bound on the multiplier read from an "nX" speed in StringSpeedConverter. At 100
        /// the scaled value 100 * 600 = 60000 still fits the ushort it is stored in.
        /// </summary>
        private static ushort m_MaxXValueForFFSpeed = 100;

        /// <summary>
        /// Builds a typed Setting from its stored text, with the setting type choosing both the
        /// parser and the subclass. currentID, description and isGlobal are passed through as
        /// given; enum settings receive the type in place of the description. Parse failures are
        /// swallowed by each case's own catch and return null without being logged. Exceptions from
        /// constructors, and the throw for an unknown type, reach the outer catch, are logged, and
        /// also end in null. Callers therefore get null for bad text, for an unknown type and for
        /// NotInitialized alike.
        /// </summary>
        public static Setting GetSetting(Setting.SettingType currentType, CSettingInfo.SettingsID currentID, string value, string description, bool isGlobal)
        {
            bool boolSetting = false;
            object enumSetting = null;
            string str = "";
            int integerSetting = -1;
            Color colorSetting = new Color();
            try
            {
                switch (currentType)
                {
                    // An uninitialised type gives null at once and does not go through the logging
                    // path used for unknown types.
                    case Setting.SettingType.NotInitialized:
                        return null;

                    case Setting.SettingType.String:
                        try
                        {
                            // Convert.ToString on a string returns it as is, so this step does not
                            // fail, and a null value yields a StringSetting holding null.
                            str = Convert.ToString(value);
                        }
                        catch
                        {
                            return null;
                        }
                        return new StringSetting(currentID, description, isGlobal, str);

                    case Setting.SettingType.Bool:
                        try
                        {
                            // Convert.ToBoolean accepts "True" or "False" in any letter case, with
                            // surrounding white space. Other text throws and gives null, while a
                            // null string converts to false instead of failing.
                            boolSetting = Convert.ToBoolean(value);
                        }
                        catch
                        {
                            return null;
                        }
                        return new BoolSetting(currentID, description, isGlobal, boolSetting);

                    case Setting.SettingType.CopyMoveMethod:
                        try
                        {
                            // Every enum case follows this pattern. The text must be a member name
                            // of the target CSettingList enum, a number, or comma-separated names,
                            // and the match is case-sensitive. Anything else makes Enum.Parse
                            // throw, and the case returns null. The parsed value is boxed as
                            // object and handed to EnumSetting along with the setting type.
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListCopyMove), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.AudioEffectType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.AudioEffectType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.KeyOutput:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.KeyOutput), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlayListActionTakenOnStop:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListActionTakenOnStop), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlayListDefTransport:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListDefTransport), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlayListStartMode:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListStartMode), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlaylistFontSizeType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListFontSize), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlayListInsertMode:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListInsertMode), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.PlayListRemainingTime:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.PlayListRemainingTime), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.ClipToSee:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.ClipToSeeChoice), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.ViewXTStructure:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.ViewXTStructure), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.ViewFileStructure:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.ViewFileStructure), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.VideoEffectType:
                        try
                        {
                            // Unlike the other enum cases, this one passes ignoreCase true, so the
                            // stored name may use any letter case. It also passes value directly,
                            // which for a string is the same as Convert.ToString(value).
                            enumSetting = Enum.Parse(typeof(CSettingList.VideoEffectType), value, true);
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.Colour:
                        try
                        {
                            // ColorFromStringValue catches its own errors and falls back to
                            // Color.Red, so unreadable colour text normally still gives a red
                            // ColourSetting, not null.
                            return new ColourSetting(currentID, description, isGlobal, ColorFromStringValue(Convert.ToString(value)));
                        }
                        catch
                        {
                            // Reached only when something else in the try throws.
                            // Convert.ToInt32("ff", 16) is 255, and Color.FromArgb with one int
                            // reads that as 0x000000FF: alpha 0, red 0, green 0, blue 255.
                            colorSetting = Color.FromArgb(Convert.ToInt32("ff", 16));
                            return new ColourSetting(currentID, description, isGlobal, colorSetting);
                        }
                    
                    case Setting.SettingType.Integer:
                        try
                        {
                            // Convert.ToInt32 accepts an optional sign and surrounding white
                            // space. Non-integer text, or a number outside Int32 range, throws and
                            // gives null, while a null string converts to 0.
                            integerSetting = Convert.ToInt32(value);
                        }
                        catch
                        {
                            return null;
                        }
                        return new IntSetting(currentID, description, isGlobal, integerSetting);

                    case Setting.SettingType.Durationstr:
                        try
                        {
                            str = Convert.ToString(value);
                        }
                        catch
                        {
                            return null;
                        }
                        // Duration text is not checked here; the string goes to DurationSetting
                        // exactly as read.
                        return new DurationSetting(currentID, description, isGlobal, str);

                    case Setting.SettingType.AuxAudioTrackOutput:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.AuxAudioTrackOP), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.LinkAudioVideoEffect:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.LinkAudioVideoEffect), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.FFSpeed:
                        try
                        {
                            integerSetting = Convert.ToInt32(value);
                        }
                        catch
                        {
                            return null;
                        }
                        // The fifth argument is true only for TRANSPORT_FF_SPEED and
                        // TRANSPORT_FR_SPEED, and the sixth only for PL_DEF_ELT_SPEED. Any other
                        // ID with this type gets false for both. The number can be any Int32; no
                        // range is checked here.
                        return new FFSpeedSetting(currentID, description, isGlobal, integerSetting, ((currentID == CSettingInfo.SettingsID.TRANSPORT_FF_SPEED) || (currentID == CSettingInfo.SettingsID.TRANSPORT_FR_SPEED)), currentID == CSettingInfo.SettingsID.PL_DEF_ELT_SPEED);

                    case Setting.SettingType.DefXTForPartialRestore:
                        try
                        {
                            str = Convert.ToString(value);
                        }
                        catch
                        {
                            return null;
                        }
                        // This type holds plain text and so reuses StringSetting, the same class
                        // as the String case.
                        return new StringSetting(currentID, description, isGlobal, str);

                    case Setting.SettingType.Timestr:
                        try
                        {
                            str = Convert.ToString(value);
                        }
                        catch
                        {
                            return null;
                        }
                        // As with durations, time text goes to TimeSetting as read, with no format
                        // check here.
                        return new TimeSetting(currentID, description, isGlobal, str);

                    case Setting.SettingType.StreamOverlap:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.StreamOverlap), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.TimeUnit:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.TimeUnit), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.CapacityType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.CapacityType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.InfoField:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.InfoField), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.CapacityUnit:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.CapacityUnit), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.ModeId:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.ModeId), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.TransitionEffectPosition:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.TransitionEffectPosition), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.TransitionEffectType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.TransitionEffectType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.GPIOutputDefaultType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.GPIOutputDefaultType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);

                    case Setting.SettingType.ClipDisplay:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.ClipDisplay), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.GeneralDateFormat:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.GeneralDateFormat), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.GeneralFreetextSearchBehaviour:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.GeneralFreetextSearchBehaviour), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.GPITypeOnMark:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.GPITypeOnMark), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.TimelineGrowingClipDisplayType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.TimelineGrowingClipDisplayType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.TimelineVideoPreviewDisplayType:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.TimelineVideoPreviewDisplayType), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.Language:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.Language), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                    case Setting.SettingType.GPINbrOnMark:
                        try
                        {
                            enumSetting = Enum.Parse(typeof(CSettingList.GPINbrOnMark), Convert.ToString(value));
                        }
                        catch
                        {
                            return null;
                        }
                        return new EnumSetting(currentID, isGlobal, enumSetting, currentType);
                   
                    
                    default:
                        // A type without a case lands here. The exception is caught by the outer
                        // handler, which logs the type, value and description carried in the
                        // message, and the method then returns null.
                        throw new ApplicationException(string.Format("Unknow setting type type:{0}, value:{1}, description{2}", currentType, value, description));
                }
            }
            catch (Exception exception)
            {
                // Logs exceptions thrown by Setting constructors and by the default case;
                // execution then falls through to the null return.
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        /// <summary>
        /// Reads a colour from text in one of three forms and returns Color.Red when none can be
        /// parsed, null included. The hex form is what FromARGBValue writes. The other two are what
        /// Color.ToString produces for named colours and for ARGB colours.
        /// </summary>
        public static Color ColorFromStringValue(string value)
        {
            try
            {
                Color empty;
                empty = Color.Red;
                // The pattern is not anchored, and its digit runs may be any length. The fixed
                // offsets below read the right characters only for the layout with two hex digits
                // per part and one space between parts. For example, "A=ff R=00 G=80 B=00" is read
                // at offsets 2, 7, 12 and 17 and gives the colour (255, 0, 128, 0).
                if (Regex.Match(value, @"A=[0-9a-fA-F]*\s*R=[0-9a-fA-F]*\s*G=[0-9a-fA-F]*\s*B=[0-9a-fA-F]*\s*").Success)
                {
                    string A = value.Substring(2, 2);
                    string R = value.Substring(7, 2);
                    string G = value.Substring(12, 2);
                    string B = value.Substring(17, 2);
                    int a = Convert.ToInt32(A, 16);
                    int r = Convert.ToInt32(R, 16);
                    int g = Convert.ToInt32(G, 16);
                    int b = Convert.ToInt32(B, 16);
                    empty = Color.FromArgb(a, r, g, b);
                }
                else
                {
                    // Strips the Color.ToString wrapper, so "Color [Red]" becomes "Red" and "Color
                    // [A=255, R=0, G=128, B=0]" becomes "A=255, R=0, G=128, B=0". Text without the
                    // wrapper passes through unchanged.
                    value = value.Replace("Color [", "").TrimEnd(']');
                    try
                    {
                        // Named colours are tried first, ignoring case, so "red" and "Red" both
                        // give the known colour Red.
                        KnownColor knownColor = (KnownColor)Enum.Parse(typeof(KnownColor), value, true);
                        empty = Color.FromKnownColor(knownColor);
                    }
                    catch (Exception)
                    {
                        // Fallback for the decimal ARGB form. Splitting "A=255, R=0, G=128, B=0"
                        // on commas gives "A=255", " R=0", " G=128" and " B=0". The first part
                        // drops two characters and the others drop three because of the leading
                        // space, which leaves 255, 0, 128 and 0. Fewer than four parts, a missing
                        // space, non-numbers or values outside 0 to 255 throw, and the outer catch
                        // then returns Color.Red.
                        string[] values = value.Split(new[] { ',' });
                        var strA = values[0].Substring(2,values[0].Length-2);
                        var strR = values[1].Substring(3, values[1].Length - 3);
                        var strG = values[2].Substring(3, values[2].Length - 3);
                        var strB = values[3].Substring(3, values[3].Length - 3);
                        int a = int.Parse(strA);
                        int r = int.Parse(strR);
                        int g = int.Parse(strG);
                        int b = int.Parse(strB);
                        empty = Color.FromArgb(a, r, g, b);
                    }
                }
                return empty;
            }
            catch (Exception exception)
            {
                // Every failure, including a null value reaching Regex.Match, is logged here
                // before the Color.Red fallback.
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return Color.Red;
        }

        /// <summary>
        /// Rewrites a variable speed percentage in place as "+ddd%" and reports whether it was
        /// valid. For example, "75%" becomes "+075%" and "+250" becomes "+250%", and both return
        /// true. "0%", "301%" or "abc" set speed to "100%", without the plus sign or padding, and
        /// return false.
        /// </summary>
        public static bool ValidateVarSpeedString(ref string speed)
        {
            string maxPercentage = "100%";
            try
            {
                // A null speed is treated as "100%", so it passes the checks below, becomes
                // "+100%" and returns true.
                if (speed == null) speed = maxPercentage;
                // Every leading plus and every trailing percent sign is removed. A leading minus
                // stays, so "-50%" parses to -50 and fails the range check.
                speed = speed.TrimStart('+').TrimEnd('%');
                const int minSpeedValue = 50;
                int speedInPercent = minSpeedValue;
                try
                {
                    speedInPercent = Convert.ToInt32(speed);
                }
                catch
                {
                    speed = maxPercentage;
                    return false;
                }
                // Both bounds are inclusive: 1 and 300 are accepted.
                if (speedInPercent < 1 || speedInPercent > 300)
                {
                    speed = maxPercentage;
                    return false;
                }

                // The format 000 pads to at least three digits, so 5 becomes "+005%".
                speed = string.Format("+{0:000}%", speedInPercent);
                return true;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }

        /// <summary>
        /// Turns hex text in the "A=hh R=hh G=hh B=hh" layout into the decimal string of
        /// Color.ToArgb. For example, "A=ff R=00 G=00 B=ff" is 0xFF0000FF, which prints as
        /// "-16776961" when read as a signed Int32. Any alpha of 0x80 or more gives a negative
        /// number. No pattern check is made, so text that is too short or not hex is logged and
        /// gives "Error".
        /// </summary>
        public static string FromDgvPlaylistValue(string value)
        {
            try
            {
                string A = value.Substring(2, 2);
                string R = value.Substring(7, 2);
                string G = value.Substring(12, 2);
                string B = value.Substring(17, 2);
                int a = Convert.ToInt32(A, 16);
                int r = Convert.ToInt32(R, 16);
                int g = Convert.ToInt32(G, 16);
                int b = Convert.ToInt32(B, 16);

                return Color.FromArgb(a, r, g, b).ToArgb().ToString();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error";
        }

        public static string FromARGBValue(byte A, byte R, byte G, byte B)
        {
            try
            {
                // The x2 format gives two lower-case hex digits per byte, so (255, 0, 128, 0)
                // becomes "A=ff R=00 G=80 B=00". This is the layout that ColorFromStringValue and
                // FromDgvPlaylistValue read back at offsets 2, 7, 12 and 17.
                return string.Format("A={0:x2} R={1:x2} G={2:x2} B={3:x2}", A, R, G, B);
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error";
        }

        /// <summary>
        /// Converts in both directions between speed labels such as "50%" or "5X" and names such as
        /// "FiftyPerCent" or "FiveTimes", using an exact, case-sensitive match. "Unknown" maps to
        /// itself. Unrecognised text, null included, is logged and returns "Error in
        /// EnumStringFromString", so callers have to test for that string; no exception reaches
        /// them.
        /// </summary>
        public static string StringConverter(string str)
        {
            try
            {

                switch (str)
                {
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

                    // "2X" maps to the same name as "200%", and that name maps back to "200%", so
                    // "2X" does not survive two conversions unchanged.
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
                }

                // Only text that no case matched gets here; the throw goes straight to the catch
                // below, which logs it.
                throw new ApplicationException(str + " is not recognized as a meaningfull string");
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error in EnumStringFromString";
        }

        /// <summary>
        /// Packs a speed label into one int as speedy * 65536 + speedx: the scaled speed sits in
        /// the high 16 bits and the base 600 in the low 16. A percentage scales the base: "75%"
        /// gives 450, and 450 * 65536 + 600 = 29491800. A multiplier multiplies it: "3X" gives
        /// 1800, which packs to 117965400. "Unknown" returns 600 * 65536 with a low half of 0. Text
        /// with neither '%' nor 'X' has 600 in both halves. Errors, including null, are logged and
        /// also return 600 * 65536.
        /// </summary>
        public static int StringSpeedConverter(string str)
        {
            try
            {
                ushort speedx = 600;
                str = str.Trim();
                ushort speedy;

                // Leading spaces, zeros, plus and minus signs are all removed, so "-050%" reads as
                // 50%. "000%" leaves just "%", whose empty number throws and takes the error
                // return.
                str = str.TrimStart(' ', '0', '+', '-');
                if (str.Contains("%"))
                {
                    speedy = Convert.ToUInt16(str.Substring(0, str.IndexOf('%')));
                    // The product is computed in int before the division, so 300% safely gives
                    // 1800. The (ushort) cast then keeps only the low 16 bits, which first loses
                    // data above 10922%.
                    speedy = (ushort)(speedy * speedx / 100);
                }
                else if (str.Contains("X"))
                {
                    // Only an upper-case X is recognised, so "3x" falls through to the last branch
                    // and gets 600.
                    speedy = Convert.ToUInt16(str.Substring(0, str.IndexOf('X')));
                    // The cap keeps 600 * speedy within a ushort: 100X gives 60000, and larger
                    // multipliers such as 150X are treated as 100X.
                    if (speedy > m_MaxXValueForFFSpeed) speedy = m_MaxXValueForFFSpeed;
                    speedy = (ushort)(speedx * speedy);
                }
                else if (str.Contains("Unknown"))
                {
                    // A zero base makes Unknown differ from the no-unit case in its low half; the
                    // error return carries the same zero.
                    speedx = 0;
                    speedy = 600;
                }
                else
                {
                    speedy = 600;
                }
                return speedy * 65536 + speedx;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return 600 * 65536;
        }

        /// <summary>
        /// Two-way mapping between the enum-style auxiliary output names and their display text,
        /// applied after trimming. Unknown text and null are logged and give "Error in
        /// AuxOutputStringConverter" in place of the input.
        /// </summary>
        public static string AuxOutputStringConverter(string str)
        {
            try
            {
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
                }
                throw new ApplicationException(str + " is not recognized as a meaningfull auxilliary output string");
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error in AuxOutputStringConverter";
        }

        /// <summary>
        /// The same two-way mapping for start modes, but unrecognised text comes back trimmed and
        /// otherwise unchanged, not as an error. Only null reaches the catch, by way of Trim.
        /// </summary>
        public static string StartModeStringConverter(string str)
        {
            try
            {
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
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error in StartModeStringConverter";
        }

        /// <summary>
        /// Two-way mapping for the XT structure display choices. As in StartModeStringConverter,
        /// unknown text is returned trimmed, and only null ends in the error string.
        /// </summary>
        public static string XTStructureStringConverter(string str)
        {
            try
            {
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
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error in XTStructureStringConverter";
        }

        /// <summary>
        /// Two-way mapping for the default transition texts, routed through a local with a default
        /// branch. Known names are swapped, other text is returned trimmed, and null is logged and
        /// gives the fixed error string.
        /// </summary>
        public static string DefTranStringConverter(string str)
        {
            try
            {
                str = str.Trim();
                string DefTranString = null;
                switch (str)
                {
                    case "StopOnFirstFrameCurrentClip":
                        DefTranString = "Stop on first frame current clip";
                        break;

                    case "StopOnLastFramePreviousClip":
                        DefTranString = "Stop on last frame previous clip";
                        break;

                    case "StopOnLastFrameWaitAndJumpFirstFrame":
                        DefTranString = "Stop on last frame, wait and jump to first frame";
                        break;


                    case "Stop on first frame current clip":
                        DefTranString = "StopOnFirstFrameCurrentClip";
                        break;

                    case "Stop on last frame previous clip":
                        DefTranString = "StopOnLastFramePreviousClip";
                        break;

                    case "Stop on last frame, wait and jump to first frame":
                        DefTranString = "StopOnLastFrameWaitAndJumpFirstFrame";
                        break;

                    default:
                        DefTranString = str;
                        break;
                }
                return DefTranString;
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return "Error in StartModeStringConverter";
        }

        /// <summary>
        /// Returns true for a fixed set of speed names in the form StringConverter produces:
        /// Unknown, the 3X, 5X, 10X and 35X multipliers, and 25, 33, 50, 75, 100 and 200 percent.
        /// Matching is exact and case-sensitive. Entries that return false give the same answer as
        /// the fall-through, so only the true entries change the result.
        /// </summary>
        public static bool IsVisible(string str)
        {
            try
            {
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
                }

                // Unlisted names, null, and names that differ only in letter case all end here
                // with false.
                return false;

            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(m_LogType, exception);
            }
            return false;
        }
    }
}
