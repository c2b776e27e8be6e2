/*
 * Declares the editing contract a timeline editor exposes on top of ILogicTimelineEdit. It also
 * takes on disposal and the ILogicMngtActionBase contract. Members cover mode switching, GC
 * progress and processing, checksum reporting, asset insertion, replace operations and the
 * creation of check-typed actions. Any state these members share is held by the implementation.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal interface ILogicTimelineEditIpEdit : ILogicTimelineEdit, IDisposable, ILogicMngtActionBase
    {
        void E2AModeChanged(bool _enabled);

        void AskGCProgress();

        void ProcessGC(ILogicTimelineGCInfo[] _gcInfos);

        /// <summary>
        /// The two checksum differences arrive with different types: the first is unsigned 64-bit
        /// and the second is signed 64-bit.
        /// </summary>
        void SetChecksumDiffs(ulong _xtdb, long _dbgui);

        List<ILogicTleBlock> ADJ10F_WarningBlocks { get; }

        bool PerformInsertAssetItem(ILogicTleActionObject _ActionObject, ushort _tracks, ushort _audios,
            bool _fromDragDrop, string _guid);

        void PerformReplace(ILogicDataTimelineTleMakeClipInfo _TleMakeClipInfo);

        void PerformSendReplaceCommand(ILogicTleReplaceSettings _ReplaceSettings,
            ILogicDataTimelineTleMakeClipInfo _TleMakeClipInfo);

        /// <summary>
        /// The result is a [Flags] LogicTleReturnFlag, so one call can return several bits at once.
        /// Callers should test bits rather than compare for equality.
        /// </summary>
        LogicTleReturnFlag Replace(ILogicTleReplaceSettings _ReplaceSettings,
            ILogicDataTimelineTleMakeClipInfo _TleMakeClipInfo, TimeCode _in, TimeCode _out);

        /// <summary>
        /// The check object comes back wrapped in a ReturnCodeGeneric rather than being returned
        /// directly.
        /// </summary>
        ReturnCodeGeneric<ILogicMakeClipFromTimelineCheck> CreateMakeClipFromTimelineAction(
            ILogicTleReplaceSettings _ReplaceSettings, ILogicDataTimelineTleMakeClipInfo _TleMakeClipInfo);

        bool CheckIfVarIDAlreadyUsedForClip(string _varId, uint _serialNumber);

        ReturnCodeGeneric<ILogicPerformTimeLineLoadCheck> CreatePerformTimeLineLoadAction(
            ILogicDataTimeline _timeLine);
    }
}
