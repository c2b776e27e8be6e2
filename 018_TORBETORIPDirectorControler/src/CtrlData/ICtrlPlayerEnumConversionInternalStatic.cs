/*
 * Declares one-way conversions from Logic-layer player diff mode, lock type and state to their
 * controller types. No Ctrl-to-Logic direction is declared here.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF;
using TORBETOR.IPDirector.Logic.LogicPlayer;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlPlayerEnumConversionInternalStatic
    {
        CtrlDiffModePlayer ConvertLogicDiffModePlayer(LogicDiffModePlayer _lockState);
        CtrlLockType ConvertLogicLockType(LogicLockType _lockState);
        CtrlStatePlayer ConvertLogicStatePlayer(LogicStatePlayer _statePlayer);
    }
}
