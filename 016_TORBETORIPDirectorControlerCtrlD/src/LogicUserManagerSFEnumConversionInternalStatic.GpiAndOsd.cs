/*
 * Translates enumeration values between the controller layer's Ctrl types and the logic layer's
 * Logic types for GPI triggers and signal types, GPI number and type on marks, global and playlist
 * OSD settings, and time-stamp command settings. Each method matches its input by member name in a
 * switch and assigns the matching member of the other enum, so the two enums' numeric values never
 * need to agree. Any value no case matches leaves the method's starting default in place.
 * Exceptions are written to the shared log under the class's m_LogType field and are not rethrown,
 * so every method returns a value.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Class LogicUserManagerSFEnumConversionInternalStatic.
    /// </summary>
    partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        /// <summary>
        /// Conversion Methodes des Enumerations CtrlGPITrigger
        /// </summary>
        public LogicGPITrigger ConvertCtrlGPITrigger(CtrlGPITrigger trigger)
        {
            // Starts as the target enum's numeric 0, which is what the method returns for any
            // trigger no case matches, such as an undefined value cast into CtrlGPITrigger.
            LogicGPITrigger result = 0;

            // The try block sends any exception to the log rather than to the caller, so callers
            // always get a LogicGPITrigger back.
            try
            {
                // Cases map by member name, not by number: Input1 gives Input1 whatever integer
                // either enum assigns to it.
                switch (trigger)
                {
                    case CtrlGPITrigger.Input1: result = LogicGPITrigger.Input1; break;
                    case CtrlGPITrigger.Input2: result = LogicGPITrigger.Input2; break;
                    case CtrlGPITrigger.Output1: result = LogicGPITrigger.Output1; break;
                    case CtrlGPITrigger.Output2: result = LogicGPITrigger.Output2; break;
                    case CtrlGPITrigger.Output3: result = LogicGPITrigger.Output3; break;
                }
            }
            catch (Exception except)
            {
                // Logs under the category held in m_LogType, the same field every method in this
                // class uses, then falls through to return the current result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            // After a matched case this is the mapped member; otherwise it is still the numeric 0
            // set at the start.
            return result;
        }

        /// <summary>
        /// Conversion Methodes des Enumerations CtrlGpiTTL
        /// </summary>
        public TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlGpiTTL ConvertLogicGPITTL(TORBETOR.IPDirector.Logic.LogicUserManager.LogicGpiTTL gpiTTL)
        {
            // This method defaults to the TTL member by name, not to numeric 0, so an unmatched
            // input reads as TTL.
            TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlGpiTTL result = CtrlGpiTTL.TTL;

            try
            {
                // Two cases cover TTL and Relay; any other value keeps the TTL default.
                switch (gpiTTL)
                {
                    // The full type names make it explicit which assembly's enum each side belongs
                    // to, since both layers declare a GpiTTL enum.
                    case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGpiTTL.TTL: result = CtrlGpiTTL.TTL; break;
                    case TORBETOR.IPDirector.Logic.LogicUserManager.LogicGpiTTL.Relay: result = CtrlGpiTTL.Relay; break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Conversion Methodes des Enumerations CtrlGpiTTL
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicUserManager.LogicGpiTTL ConvertCtrlGPITTL(TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlGpiTTL gpiTTL)
        {
            // Mirrors ConvertLogicGPITTL in the other direction: the default is LogicGpiTTL.TTL,
            // so an unmatched Ctrl value becomes TTL.
            TORBETOR.IPDirector.Logic.LogicUserManager.LogicGpiTTL result = LogicGpiTTL.TTL;

            try
            {
                switch (gpiTTL)
                {
                    // Converting TTL or Relay one way and then back with ConvertLogicGPITTL
                    // returns the original member.
                    case CtrlGpiTTL.TTL: result = LogicGpiTTL.TTL; break;
                    case CtrlGpiTTL.Relay: result = LogicGpiTTL.Relay; break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enums CtrlGlobalOSDMode
        /// </summary>
        public CtrlGlobalOSDMode ConvertLogicGlobalOSDMode(LogicGlobalOSDMode _mode)
        {
            // Unlike the GPI TTL methods, this one starts from numeric 0 of CtrlGlobalOSDMode, so
            // an unmatched Logic mode returns whatever that enum defines at 0.
            CtrlGlobalOSDMode result = 0;
            
            try
            {
                // Only two modes are handled, LongTCPause and TCSourceAndPause; every other value
                // of the Logic enum keeps the numeric default.
                switch (_mode)
                {
                    case LogicGlobalOSDMode.LongTCPause:
                        result = CtrlGlobalOSDMode.LongTCPause;
                        break;
                    // The member names differ between layers: Logic TCSourceAndPause maps to Ctrl
                    // SourceAndPause, so a name-based conversion would not find a match here.
                    case LogicGlobalOSDMode.TCSourceAndPause:
                        result = CtrlGlobalOSDMode.SourceAndPause;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            // Example: passing LogicGlobalOSDMode.TCSourceAndPause returns
            // CtrlGlobalOSDMode.SourceAndPause.
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enums CtrlGlobalOSDMode
        /// </summary>
        public LogicGlobalOSDMode ConvertCtrlGlobalOSDMode(CtrlGlobalOSDMode _mode)
        {
            // Reverse of ConvertLogicGlobalOSDMode; it also defaults to numeric 0, here of
            // LogicGlobalOSDMode.
            LogicGlobalOSDMode result = 0;

            try
            {
                switch (_mode)
                {
                    case CtrlGlobalOSDMode.LongTCPause:
                        result = LogicGlobalOSDMode.LongTCPause;
                        break;
                    // Ctrl SourceAndPause becomes Logic TCSourceAndPause, undoing the renaming
                    // done in ConvertLogicGlobalOSDMode.
                    case CtrlGlobalOSDMode.SourceAndPause:
                        result = LogicGlobalOSDMode.TCSourceAndPause;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enums CtrlPLOSDMode
        /// </summary>
        public CtrlPLOSDMode ConvertLogicPLOSDMode(LogicPLOSDMode _mode)
        {
            // Playlist OSD mode conversion, built the same way as the global OSD mode pair but on
            // the separate PL enums; it starts from numeric 0 of CtrlPLOSDMode.
            CtrlPLOSDMode result = 0;

            try
            {
                switch (_mode)
                {
                    case LogicPLOSDMode.LongTCPause:
                        result = CtrlPLOSDMode.LongTCPause;
                        break;
                    // As in the global mode, Logic TCSourceAndPause is paired with Ctrl
                    // SourceAndPause.
                    case LogicPLOSDMode.TCSourceAndPause:
                        result = CtrlPLOSDMode.SourceAndPause;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enums CtrlPLOSDMode
        /// </summary>
        public LogicPLOSDMode ConvertCtrlPLOSDMode(CtrlPLOSDMode _mode)
        {
            // Reverse of ConvertLogicPLOSDMode; an unmatched Ctrl mode returns numeric 0 of
            // LogicPLOSDMode.
            LogicPLOSDMode result = 0;

            try
            {
                switch (_mode)
                {
                    case CtrlPLOSDMode.LongTCPause:
                        result = LogicPLOSDMode.LongTCPause;
                        break;
                    // Example: CtrlPLOSDMode.SourceAndPause returns
                    // LogicPLOSDMode.TCSourceAndPause.
                    case CtrlPLOSDMode.SourceAndPause:
                        result = LogicPLOSDMode.TCSourceAndPause;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enum CtrlPLOSDClipInfo
        /// </summary>
        public CtrlPLOSDClipInfo ConvertLogicPLOSDClipInfo(LogicPLOSDClipInfo _info)
        {
            // Converts which clip information the playlist OSD shows; the default is numeric 0 of
            // CtrlPLOSDClipInfo.
            CtrlPLOSDClipInfo result = 0;

            try
            {
                switch (_info)
                {
                    // Both members have the same names in the two layers, so each case maps a name
                    // to itself.
                    case LogicPLOSDClipInfo.NameAndSection:
                        result = CtrlPLOSDClipInfo.NameAndSection;
                        break;
                    case LogicPLOSDClipInfo.SectionAndDescription:
                        result = CtrlPLOSDClipInfo.SectionAndDescription;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enum CtrlPLOSDClipInfo
        /// </summary>
        public LogicPLOSDClipInfo ConvertCtrlPLOSDClipInfo(CtrlPLOSDClipInfo _info)
        {
            // Reverse of ConvertLogicPLOSDClipInfo; NameAndSection and SectionAndDescription go
            // back to the same-named Logic members, and any other value returns numeric 0.
            LogicPLOSDClipInfo result = 0;

            try
            {
                switch (_info)
                {
                    case CtrlPLOSDClipInfo.NameAndSection:
                        result = LogicPLOSDClipInfo.NameAndSection;
                        break;
                    case CtrlPLOSDClipInfo.SectionAndDescription:
                        result = LogicPLOSDClipInfo.SectionAndDescription;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert methodes des Enum CtrlPLOSDDisplayRemainingTime
        /// </summary>
        public CtrlPLOSDDisplayRemainingTime ConvertLogicPLOSDDisplayRemainingTime(LogicPLOSDDisplayRemainingTime _remainingTime)
        {
            // Converts the remaining-time display choice for the playlist OSD; three members are
            // matched and anything else returns numeric 0 of CtrlPLOSDDisplayRemainingTime.
            CtrlPLOSDDisplayRemainingTime result = 0;

            try
            {
                switch (_remainingTime)
                {
                    case LogicPLOSDDisplayRemainingTime.PL:
                        result = CtrlPLOSDDisplayRemainingTime.PL;
                        break;
                    // The names differ between layers: Logic ClipAndPL maps to Ctrl ClipPL.
                    case LogicPLOSDDisplayRemainingTime.ClipAndPL:
                        result = CtrlPLOSDDisplayRemainingTime.ClipPL;
                        break;
                    // Likewise Logic ClipAndPLWithTitle maps to Ctrl ClipPLWithTitle.
                    case LogicPLOSDDisplayRemainingTime.ClipAndPLWithTitle:
                        result = CtrlPLOSDDisplayRemainingTime.ClipPLWithTitle;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enum CtrlPLOSDDisplayRemainingTime
        /// </summary>
        public LogicPLOSDDisplayRemainingTime ConvertCtrlPLOSDDisplayRemainingTime(CtrlPLOSDDisplayRemainingTime _remainingTime)
        {
            // Reverse of ConvertLogicPLOSDDisplayRemainingTime, restoring the Logic names that
            // contain "And".
            LogicPLOSDDisplayRemainingTime result = 0;

            try
            {
                switch (_remainingTime)
                {
                    case CtrlPLOSDDisplayRemainingTime.PL:
                        result = LogicPLOSDDisplayRemainingTime.PL;
                        break;
                    // Example: CtrlPLOSDDisplayRemainingTime.ClipPL returns
                    // LogicPLOSDDisplayRemainingTime.ClipAndPL.
                    case CtrlPLOSDDisplayRemainingTime.ClipPL:
                        result = LogicPLOSDDisplayRemainingTime.ClipAndPL;
                        break;
                    case CtrlPLOSDDisplayRemainingTime.ClipPLWithTitle:
                        result = LogicPLOSDDisplayRemainingTime.ClipAndPLWithTitle;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enum CtrlGPINbrOnMark
        /// </summary>
        public CtrlGPINbrOnMark ConvertLogicGPINbrOnMark(LogicGPINbrOnMark _GPINbrOnMark)
        {
            // Converts which GPI input is attached to a mark; nine members are listed, GPIInput1
            // to GPIInput8 and GPINone, and any other value returns numeric 0 of CtrlGPINbrOnMark.
            CtrlGPINbrOnMark result = 0;

            try
            {
                switch (_GPINbrOnMark)
                {
                    case LogicGPINbrOnMark.GPIInput1:
                        result = CtrlGPINbrOnMark.GPIInput1;
                        break;
                    case LogicGPINbrOnMark.GPIInput2:
                        result = CtrlGPINbrOnMark.GPIInput2;
                        break;
                    case LogicGPINbrOnMark.GPIInput3:
                        result = CtrlGPINbrOnMark.GPIInput3;
                        break;
                    case LogicGPINbrOnMark.GPIInput4:
                        result = CtrlGPINbrOnMark.GPIInput4;
                        break;
                    case LogicGPINbrOnMark.GPIInput5:
                        result = CtrlGPINbrOnMark.GPIInput5;
                        break;
                    case LogicGPINbrOnMark.GPIInput6:
                        result = CtrlGPINbrOnMark.GPIInput6;
                        break;
                    case LogicGPINbrOnMark.GPIInput7:
                        result = CtrlGPINbrOnMark.GPIInput7;
                        break;
                    case LogicGPINbrOnMark.GPIInput8:
                        result = CtrlGPINbrOnMark.GPIInput8;
                        break;
                    // GPINone has its own case, so "no input" is passed across as GPINone instead
                    // of relying on the numeric default.
                    case LogicGPINbrOnMark.GPINone:
                        result = CtrlGPINbrOnMark.GPINone;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);                
            }
            return result;
        }

        /// <summary>
        /// Convert Methodes des Enum CtrlGPINbrOnMark
        /// </summary>
        public LogicGPINbrOnMark ConvertCtrlGPINbrOnMark(CtrlGPINbrOnMark _GPINbrOnMark)
        {
            // Reverse of ConvertLogicGPINbrOnMark, covering the same nine members, with numeric 0
            // of LogicGPINbrOnMark for anything else.
            LogicGPINbrOnMark result = 0;

            try
            {
                switch (_GPINbrOnMark)
                {
                    case CtrlGPINbrOnMark.GPIInput1:
                        result = LogicGPINbrOnMark.GPIInput1;
                        break;
                    case CtrlGPINbrOnMark.GPIInput2:
                        result = LogicGPINbrOnMark.GPIInput2;
                        break;
                    case CtrlGPINbrOnMark.GPIInput3:
                        result = LogicGPINbrOnMark.GPIInput3;
                        break;
                    case CtrlGPINbrOnMark.GPIInput4:
                        result = LogicGPINbrOnMark.GPIInput4;
                        break;
                    case CtrlGPINbrOnMark.GPIInput5:
                        result = LogicGPINbrOnMark.GPIInput5;
                        break;
                    case CtrlGPINbrOnMark.GPIInput6:
                        result = LogicGPINbrOnMark.GPIInput6;
                        break;
                    case CtrlGPINbrOnMark.GPIInput7:
                        result = LogicGPINbrOnMark.GPIInput7;
                        break;
                    case CtrlGPINbrOnMark.GPIInput8:
                        result = LogicGPINbrOnMark.GPIInput8;
                        break;
                    // As in the other direction, GPINone is mapped explicitly; only values outside
                    // the nine listed members fall back to the default.
                    case CtrlGPINbrOnMark.GPINone:
                        result = LogicGPINbrOnMark.GPINone;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert methodes der enum CtrlGPIType 
        /// </summary>
        public CtrlGPIType ConvertLogicGPIType(LogicGPITypeOnMark _GPIType)
        {
            // The Logic side is LogicGPITypeOnMark while the Ctrl side is CtrlGPIType; the five
            // members Input1, Input2, Output1, Output2 and Output3 carry the same names on both
            // sides.
            CtrlGPIType result = 0;

            try
            {
                switch (_GPIType)
                {
                    // Each case maps a member to the same-named member of CtrlGPIType; an
                    // unmatched value returns numeric 0 of CtrlGPIType.
                    case LogicGPITypeOnMark.Input1: 
                        result = CtrlGPIType.Input1;
                        break;
                    case LogicGPITypeOnMark.Input2: 
                        result = CtrlGPIType.Input2;
                        break;
                    case LogicGPITypeOnMark.Output1: 
                        result = CtrlGPIType.Output1;
                        break;
                    case LogicGPITypeOnMark.Output2: 
                        result = CtrlGPIType.Output2;
                        break;
                    case LogicGPITypeOnMark.Output3: 
                        result = CtrlGPIType.Output3;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Convert methodes der enum CtrlGPIType 
        /// </summary>
        public LogicGPITypeOnMark ConvertCtrlGPIType(CtrlGPIType _GPIType)
        {
            // Reverse of ConvertLogicGPIType, mapping the five CtrlGPIType members back onto
            // LogicGPITypeOnMark, with numeric 0 as the fallback.
            LogicGPITypeOnMark result = 0;

            try
            {
                switch (_GPIType)
                {
                    case CtrlGPIType.Input1:
                        result = LogicGPITypeOnMark.Input1;
                        break;
                    case CtrlGPIType.Input2:
                        result = LogicGPITypeOnMark.Input2;
                        break;
                    case CtrlGPIType.Output1:
                        result = LogicGPITypeOnMark.Output1;
                        break;
                    case CtrlGPIType.Output2:
                        result = LogicGPITypeOnMark.Output2;
                        break;
                    case CtrlGPIType.Output3:
                        result = LogicGPITypeOnMark.Output3;
                        break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            return result;
        }

        /// <summary>
        /// Conversion Methodes des Enumerations CtrlTimeStampCommandSettingsType
        /// </summary>
        public CtrlTimeStampCommandSettingsType ConvertLogicTimeStampCommandSettingsType(LogicTimeStampCommandSettingsType _type)
        {
            // The default here is the OK member by name, so a Logic value no case matches reads as
            // OK to the controller layer.
            CtrlTimeStampCommandSettingsType result = CtrlTimeStampCommandSettingsType.OK;

            try
            {
                switch (_type)
                {
                    // Sixteen members are listed, each mapped to the Ctrl member of the same name,
                    // covering the dialog buttons, the First to Third and Range choices, the
                    // Div/Add/Sub steps, scrolling, clip navigation, the connection window toggle
                    // and TimeLapse.
                    case LogicTimeStampCommandSettingsType.OK:                          result = CtrlTimeStampCommandSettingsType.OK; break;
                    case LogicTimeStampCommandSettingsType.Cancel:                      result = CtrlTimeStampCommandSettingsType.Cancel; break;
                    case LogicTimeStampCommandSettingsType.Close:                       result = CtrlTimeStampCommandSettingsType.Close; break;
                    case LogicTimeStampCommandSettingsType.Refresh:                     result = CtrlTimeStampCommandSettingsType.Refresh; break;
                    case LogicTimeStampCommandSettingsType.First:                       result = CtrlTimeStampCommandSettingsType.First; break;
                    case LogicTimeStampCommandSettingsType.Second:                      result = CtrlTimeStampCommandSettingsType.Second; break;
                    case LogicTimeStampCommandSettingsType.Third:                       result = CtrlTimeStampCommandSettingsType.Third; break;
                    case LogicTimeStampCommandSettingsType.Range:                       result = CtrlTimeStampCommandSettingsType.Range; break;
                    case LogicTimeStampCommandSettingsType.Div:                         result = CtrlTimeStampCommandSettingsType.Div; break;
                    case LogicTimeStampCommandSettingsType.Add:                         result = CtrlTimeStampCommandSettingsType.Add; break;
                    case LogicTimeStampCommandSettingsType.Sub:                         result = CtrlTimeStampCommandSettingsType.Sub; break;
                    case LogicTimeStampCommandSettingsType.Scroll:                      result = CtrlTimeStampCommandSettingsType.Scroll; break;
                    case LogicTimeStampCommandSettingsType.PrevClip:                    result = CtrlTimeStampCommandSettingsType.PrevClip; break;
                    case LogicTimeStampCommandSettingsType.NextClip:                    result = CtrlTimeStampCommandSettingsType.NextClip; break;
                    case LogicTimeStampCommandSettingsType.OpenCloseConnectionWindow:   result = CtrlTimeStampCommandSettingsType.OpenCloseConnectionWindow; break;
                    // TimeLapse is the last case; a value added to the Logic enum without a case
                    // here would convert to OK.
                    case LogicTimeStampCommandSettingsType.TimeLapse:                   result = CtrlTimeStampCommandSettingsType.TimeLapse; break;
                }
            }
            catch (Exception except)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, except);
            }
            // Returns either the name-matched Ctrl member or the OK default; an exception caught
            // above also ends here with the value reached before it.
            return result;
        }
    }
}
