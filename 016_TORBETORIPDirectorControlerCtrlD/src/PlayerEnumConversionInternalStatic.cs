/*
 * Translates three logic-layer player enums (lock type, paired-player difference mode and
 * transport state) into their control-layer counterparts. Each method matches the incoming value
 * case by case on its member name and returns the same-named control member, so the numeric values
 * of the two enums need not line up. Each method presets a default, NONE for lock and difference
 * mode and PLEOPEN for state, and returns it for any value without a case. Exceptions are logged
 * under the "CtrlData" category and are not rethrown. The methods share no state beyond that
 * category string, so calls never depend on each other or on their order.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicPlayer; // PlayerLogic
using TORBETOR.IPDirector.Controler.CtrlLogicPlayerSF; // PlayerCtrl

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds no per-call data, so one instance can convert any number of values in any order.
    /// </summary>
    internal class PlayerEnumConversionInternalStatic : ICtrlPlayerEnumConversionInternalStatic
    {
        /// <summary>
        /// Category passed to every AddException call in this class.
        /// </summary>
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Converts PlayerLogic.LogicLockType to PlayerCtrl.CtrlLockType
        /// </summary>
        /// <param name="_lockState">PlayerLogic LockState state</param>
        /// <returns>PlayerCtrl LockState state</returns>
        public CtrlLockType ConvertLogicLockType(LogicLockType _lockState)
        {
            // Preset before the try so that a caller still receives NONE if anything inside the
            // switch throws.
            CtrlLockType lockState = CtrlLockType.NONE;
            try
            {
                // Each named logic value maps to the control value of the same name; for example,
                // LogicLockType.PLAYEROFFLINE gives CtrlLockType.PLAYEROFFLINE.
                switch (_lockState)
                {
                    case LogicLockType.NONE:
                        lockState = CtrlLockType.NONE;
                        break;
                    case LogicLockType.CLIPOFFLINE:
                        lockState = CtrlLockType.CLIPOFFLINE;
                        break;
                    case LogicLockType.CLIPONLINEBYOTHER:
                        lockState = CtrlLockType.CLIPONLINEBYOTHER;
                        break;
                    case LogicLockType.PLAYEROFFLINE:
                        lockState = CtrlLockType.PLAYEROFFLINE;
                        break;
                    case LogicLockType.PLAYERRECONFIG:
                        lockState = CtrlLockType.PLAYERRECONFIG;
                        break;
                    case LogicLockType.PLAYERONLINEBYOTHER:
                        lockState = CtrlLockType.PLAYERONLINEBYOTHER;
                        break;
                    case LogicLockType.PAIREDPLAYERSDIFF:
                        lockState = CtrlLockType.PAIREDPLAYERSDIFF;
                        break;
                    case LogicLockType.PLAYERUNAVAILABLE:
                        lockState = CtrlLockType.PLAYERUNAVAILABLE;
                        break;
                    // A value with no case, such as an integer cast to LogicLockType or a member
                    // that has no case here, is reported as NONE, which looks the same as a real
                    // NONE.
                    default:
                        lockState = CtrlLockType.NONE;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown; the caller gets whatever lockState held when the
                // exception happened.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return lockState;
        }

        /// <summary>
        /// Converts PlayerLogic.DiffModeLogicPlayer to PlayerCtrl.DiffModeCtrlPlayer
        /// </summary>
        /// <param name="_lockState">PlayerLogic state</param>
        /// <returns>PlayerCtrl state</returns>
        public CtrlDiffModePlayer ConvertLogicDiffModePlayer(LogicDiffModePlayer _lockState)
        {
            // Same pattern as the lock conversion: preset to NONE so that the failure and fallback
            // paths agree.
            CtrlDiffModePlayer diffModeState = CtrlDiffModePlayer.NONE;
            try
            {

                switch (_lockState)
                {
                    case LogicDiffModePlayer.NONE:
                        diffModeState = CtrlDiffModePlayer.NONE;
                        break;
                    case LogicDiffModePlayer.PIECONTRO:
                        diffModeState = CtrlDiffModePlayer.PIECONTRO;
                        break;
                    case LogicDiffModePlayer.PIECONTROMIXEDRESOLUTION:
                        diffModeState = CtrlDiffModePlayer.PIECONTROMIXEDRESOLUTION;
                        break;
                    case LogicDiffModePlayer.PIEMIXEDMASTERFRAMERATE:
                        diffModeState = CtrlDiffModePlayer.PIEMIXEDMASTERFRAMERATE;
                        break;
                    case LogicDiffModePlayer.PIEMIXEDRESOLUTION:
                        diffModeState = CtrlDiffModePlayer.PIEMIXEDRESOLUTION;
                        break;
                    case LogicDiffModePlayer.TIMEBASEDIFFERENT:
                        diffModeState = CtrlDiffModePlayer.TIMEBASEDIFFERENT;
                        break;
                    // UNKNOWN has its own case and stays UNKNOWN, while any value without a case
                    // becomes NONE, so the two results mean different things to the caller.
                    case LogicDiffModePlayer.UNKNOWN:
                        diffModeState = CtrlDiffModePlayer.UNKNOWN;
                        break;
                    // A LogicDiffModePlayer value with no case lands here and comes back as NONE.
                    default:
                        diffModeState = CtrlDiffModePlayer.NONE;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return diffModeState;
        }

        /// <summary>
        /// Converts PlayerLogic.StatePlayer to PlayerCtrl.StatePlayer
        /// </summary>
        /// <param name="_statePlayer">PlayerLogic state</param>
        /// <returns>PlayerCtrl state</returns>
        public CtrlStatePlayer ConvertLogicStatePlayer(LogicStatePlayer _statePlayer)
        {
            // PLEOPEN is both the preset and the fallback, so an unrecognised logic state or an
            // exception reads as an open player.
            CtrlStatePlayer statePlayer = CtrlStatePlayer.PLEOPEN;
            try
            {

                // All fourteen listed states map one to one by name, for example
                // LogicStatePlayer.PLEJOG to CtrlStatePlayer.PLEJOG.
                switch (_statePlayer)
                {
                    case LogicStatePlayer.PLEOPEN:
                        statePlayer = CtrlStatePlayer.PLEOPEN;
                        break;
                    case LogicStatePlayer.PLELIVE:
                        statePlayer = CtrlStatePlayer.PLELIVE;
                        break;
                    case LogicStatePlayer.PLEEXTERNALINPUT:
                        statePlayer = CtrlStatePlayer.PLEEXTERNALINPUT;
                        break;
                    case LogicStatePlayer.PLEEDITION:
                        statePlayer = CtrlStatePlayer.PLEEDITION;
                        break;
                    case LogicStatePlayer.PLESTANDBY:
                        statePlayer = CtrlStatePlayer.PLESTANDBY;
                        break;
                    case LogicStatePlayer.PLETIMELINEUPADTE:
                        statePlayer = CtrlStatePlayer.PLETIMELINEUPADTE;
                        break;
                    case LogicStatePlayer.PLESTOP:
                        statePlayer = CtrlStatePlayer.PLESTOP;
                        break;
                    case LogicStatePlayer.PLEFF:
                        statePlayer = CtrlStatePlayer.PLEFF;
                        break;
                    case LogicStatePlayer.PLEREW:
                        statePlayer = CtrlStatePlayer.PLEREW;
                        break;
                    case LogicStatePlayer.PLEPLAYREV:
                        statePlayer = CtrlStatePlayer.PLEPLAYREV;
                        break;
                    case LogicStatePlayer.PLEPLAYFWD:
                        statePlayer = CtrlStatePlayer.PLEPLAYFWD;
                        break;
                    case LogicStatePlayer.PLERECORD:
                        statePlayer = CtrlStatePlayer.PLERECORD;
                        break;
                    case LogicStatePlayer.PLEJOG:
                        statePlayer = CtrlStatePlayer.PLEJOG;
                        break;
                    case LogicStatePlayer.PLESHUTTLE:
                        statePlayer = CtrlStatePlayer.PLESHUTTLE;
                        break;

                    // Any state outside the fourteen cases falls back to PLEOPEN.
                    default:
                        statePlayer = CtrlStatePlayer.PLEOPEN;
                        break;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return statePlayer;
        }
    }
}
