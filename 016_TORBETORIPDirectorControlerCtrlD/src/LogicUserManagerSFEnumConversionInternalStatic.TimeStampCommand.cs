/*
 * Converts a control-layer time-stamp command settings type into the logic-layer type of the same
 * name, using sixteen explicit cases that each pair a control member with the logic member spelled
 * the same. Mapping by case, not by numeric cast, keeps the result right even if either enum
 * reorders or renumbers its members. A control value with no case, such as a member added later,
 * falls through the switch and silently yields the default of the logic enum. Any exception is
 * logged under m_LogType, and the value set so far is still returned.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {
        /// <summary>
        /// This is one part of a partial class, so the other conversions may live in separate files
        /// that share this class's members.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType ConvertCtrlTimeStampCommandSettingsType(
            TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType _type)
            
        {
            // Starting from the default means an unmatched input returns that default instead of
            // failing to compile or throwing.
            TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType timeStampCommandSettingsTypeReturnValue = default(TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType);
            try
            {
                // For example, an input of CtrlTimeStampCommandSettingsType.VTRMARKIN matches its
                // case, sets the logic VTRMARKIN and breaks, so that value is returned.
                switch (_type)
                {
                    // Each case ends in break, so exactly one assignment runs for a matched value.
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.AUTOEDIT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.AUTOEDIT;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.BROWSE_IN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.BROWSE_IN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.BROWSE_OUT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.BROWSE_OUT;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.CHANNELCLIENTIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.CHANNELCLIENTIN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.CHANNELCLIENTOUT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.CHANNELCLIENTOUT;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.CHANNELIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.CHANNELIN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.CHANNELLASTIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.CHANNELLASTIN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.CHANNELOUT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.CHANNELOUT;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.TASKLINELENGTH:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.TASKLINELENGTH;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.TASKLINEMARKIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.TASKLINEMARKIN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.TASKLINEMARKOUT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.TASKLINEMARKOUT;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.TCBAR:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.TCBAR;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.VTRCCIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.VTRCCIN;
                        break;
                    // Every member name here matches on both sides, so adding a member means
                    // adding a pair of the same name to both enums and a case here.
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.VTRDELEAVEDURATION:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.VTRDELEAVEDURATION;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.VTRMARKIN:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.VTRMARKIN;
                        break;
                    case TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF.CtrlTimeStampCommandSettingsType.VTRMARKOUT:
                        timeStampCommandSettingsTypeReturnValue = TORBETOR.IPDirector.Logic.LogicUserManager.LogicTimeStampCommandSettingsType.VTRMARKOUT;
                        break;
                }
            }
            catch(Exception ex)
            {
                // This catch keeps a logging failure or other fault inside the method, so callers
                // always get an enum value back.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

                // The result is either the matched logic value or, when no case matched, the
                // default initialised above.
                return timeStampCommandSettingsTypeReturnValue;
        }

        /// <summary>
        /// As a field of a partial class, m_LogType is visible to every part of
        /// LogicUserManagerSFEnumConversionInternalStatic, and no other part may declare a member
        /// with this name.
        /// </summary>
        protected string m_LogType = "CtrlLogicUserManagerSF";

      }
}
