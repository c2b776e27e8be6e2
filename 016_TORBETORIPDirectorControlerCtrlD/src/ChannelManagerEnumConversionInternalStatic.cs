/*
 * Translates a logic-layer lock type into the control-layer lock type through one explicit case
 * for each of the three handled members. Because the mapping is by case rather than by numeric
 * cast, the two enums need not share values or spellings. Any other input falls through the switch
 * and returns the default of the control enum. Exceptions are logged under m_LogType and do not
 * reach the caller.
 */
using System;
using System.Diagnostics.Contracts;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ChannelManagerEnumConversionInternalStatic : ICtrlChannelManagerEnumConversionInternalStatic
    {
        public TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType ConvertLogicLockType(
            TORBETOR.IPDirector.Logic.LogicChannelManager.LogicLockType _enum)
        {
            // This default is what the method returns for an unhandled input.
            TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType ctrlLockType = default(TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType);
            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicChannelManager.LogicLockType.FULLLOCKVISION:
                        // The target member is spelled differently from the source, which a cast
                        // or name-based conversion would not handle.
                        ctrlLockType = TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType.FULLLOCVISION;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicChannelManager.LogicLockType.LOCKPENDING:
                        ctrlLockType = TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType.LOCKPENDING;
                        break;
                    case TORBETOR.IPDirector.Logic.LogicChannelManager.LogicLockType.NOLOCK:
                        ctrlLockType = TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL.CtrlLockType.NOLOCK;
                        break;
                }
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ctrlLockType;
        }
        /// <summary>
        /// This is the log category that the catch block above passes to the log.
        /// </summary>
        protected string m_LogType = "CtrlData";

    }
}
