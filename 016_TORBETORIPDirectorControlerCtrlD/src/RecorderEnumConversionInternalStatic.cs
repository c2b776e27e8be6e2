/*
 * Translates recorder state and lock state values from the logic layer to the controller layer,
 * one case per member, with the same member names on both sides. Any exception is logged and the
 * starting result value is returned.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicRecorder;
using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RecorderEnumConversionInternalStatic : ICtrlRecorderEnumConversionInternalStatic
    {

        public CtrlStateRecorder ConvertLogicStateRecorder(LogicStateRecorder _stateRecorder)
        {
            // There is no default branch, so a value missing from the cases, such as an undefined
            // integer cast to the enum, leaves the result at kInvalid.
            CtrlStateRecorder lRes = CtrlStateRecorder.kInvalid;
            try
            {
                switch (_stateRecorder)
                {
                    case LogicStateRecorder.kPlay: lRes = CtrlStateRecorder.kPlay; break;
                    case LogicStateRecorder.kRecording: lRes = CtrlStateRecorder.kRecording; break;
                    case LogicStateRecorder.kDisconnected: lRes = CtrlStateRecorder.kDisconnected; break;
                    case LogicStateRecorder.kOffline: lRes = CtrlStateRecorder.kOffline; break;
                    case LogicStateRecorder.kSearching: lRes = CtrlStateRecorder.kSearching; break;
                    case LogicStateRecorder.kNotAvailable: lRes = CtrlStateRecorder.kNotAvailable; break;
                    case LogicStateRecorder.kInvalid: lRes = CtrlStateRecorder.kInvalid; break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }

        public CtrlLockState ConvertLogicLockState(LogicLockState _lockState)
        {
            // kInitTLI is both the starting value and the default, so only kLockBack and
            // kLockForward change the result.
            CtrlLockState lRes = CtrlLockState.kInitTLI;
            try
            {
                switch(_lockState)
                {
                    case LogicLockState.kLockBack: lRes = CtrlLockState.kLockBack; break;
                    case LogicLockState.kLockForward: lRes = CtrlLockState.kLockForward; break;
                    case LogicLockState.kInitTLI: lRes = CtrlLockState.kInitTLI; break;
                    default: lRes = CtrlLockState.kInitTLI; break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRes;
        }

        /// <summary>
        /// Log category for both catch blocks. As an instance field initializer, it is set before
        /// any method runs even though it is declared after them.
        /// </summary>
        protected string m_LogType = "CtrlData";
    }
}
