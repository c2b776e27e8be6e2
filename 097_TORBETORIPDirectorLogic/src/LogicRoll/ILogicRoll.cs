/*
 * Contract for the roll manager. It lists roll groups, reports whether an element is playing, and
 * builds preload, cue, ripple, reset and next actions. Each Create method takes the same values as
 * the params interface with the same name in this namespace and returns a ReturnCodeGeneric that
 * wraps a check object. It is IDisposable.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicRoll
{
    interface ILogicRoll : ILogicMngtActionBase, IDisposable
    {
        #region Get ...

        ReturnCodeGeneric<IList<ILogicRollGroup>> GetRollGroups();
        /// <summary>
        /// Takes a roll group ID and a serial number and returns the answer wrapped in a
        /// ReturnCodeGeneric, not as a bare bool.
        /// </summary>
        ReturnCodeGeneric<bool> IsElemPlaying(byte _rollGroupID, uint _LsmSerialNum);

        #endregion

        #region CreateXXXXXXXXAction

        ReturnCodeGeneric<ILogicPreloadPlaylistCheck> CreatePreloadPlaylistAction(byte _rollGroupID, short _lsmPlaylistNum, uint _LsmSerialNum);
        ReturnCodeGeneric<ILogicCueCheck> CreateCueAction(byte _rollGroupID, int _playlistElemNum, bool _preloadAndPlay, bool _ripple, uint _LsmSerialNum);
        ReturnCodeGeneric<ILogicRippleCheck> CreateRippleAction(byte _rollGroupID, int _playlistElemNum, bool _reset, uint _LsmSerialNum);
        ReturnCodeGeneric<ILogicResetCheck> CreateResetAction(byte _rollGroupID, uint _LsmSerialNum);
        ReturnCodeGeneric<ILogicNextCheck> CreateNextAction(byte _rollGroupID, int _playlistElemNum, uint _LsmSerialNum);

        #endregion
    }

}
