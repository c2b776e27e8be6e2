/*
 * Declares one-way conversions of recorder state and lock state from Logic-layer types to
 * controller types, with no reverse direction declared.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Logic.LogicRecorder;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlRecorderEnumConversionInternalStatic
    {
        CtrlStateRecorder ConvertLogicStateRecorder(LogicStateRecorder _stateRecorder);
        CtrlLockState ConvertLogicLockState(LogicLockState _lockState);
    }
}
