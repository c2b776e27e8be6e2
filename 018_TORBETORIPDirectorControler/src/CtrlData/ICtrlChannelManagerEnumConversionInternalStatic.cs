/*
 * Declares one conversion, from the Logic lock type to the Ctrl lock type; there is no reverse
 * overload.
 */
using TORBETOR.IPDirector.Logic.LogicChannelManager;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlChannelManagerEnumConversionInternalStatic
    {
        Controler.CtrlLogicChannelManagerSL.CtrlLockType ConvertLogicLockType(Logic.LogicChannelManager.LogicLockType _enum);
    }
}
