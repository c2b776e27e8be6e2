/*
 * Declares both directions of conversion between Logic and Ctrl types for small-config tab IDs and
 * warning IDs. The two Logic-to-Ctrl methods are listed before their reverses.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlSmallConfigWarningEnumConversionInternalStatic
    {
        CtrlSmallConfigTabID ConvertLogicSmallConfigTabID(LogicSmallConfigTabID _tabID);
        CtrlSmallConfigWarningID ConvertLogicSmallConfigWarningID(LogicSmallConfigWarningID _ID);
        LogicSmallConfigTabID ConvertCtrlSmallConfigTabID(CtrlSmallConfigTabID _tabID);
        LogicSmallConfigWarningID ConvertCtrlSmallConfigWarningID(CtrlSmallConfigWarningID _ID);
    }
}
