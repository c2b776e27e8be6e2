/*
 * Describes one track: its number, type, labels, active and muted flags, and an ILogicTleBlockList
 * of blocks. Ordering is handled by InsertSorted, which returns an int, by SortList, and by
 * CheckBlocksSorted, which reports the result as a bool. GetBlockAtTC finds the block at a
 * TimeCode, and its overloads can also give back the index and the previous block.
 */
using NeoCSharp = System;
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using TORBETOR.IPDirector.Logic.LogicTimeline;

    using System.Collections.Generic;

    using System;

    using NeoCSharp = System;

    internal interface ILogicTleTrack : ILogicTleNode {
        bool Active { get; set; }
        ILogicTleBlockList BlockList { get; set; }
        bool CheckBlocksSorted();
        object Clone();
        ILogicTleBlock GetBlockAtTC(TimeCode _tc);
        ILogicTleBlock GetBlockAtTC(TimeCode _tc, out ILogicTleBlock _prevBlock);
        ILogicTleBlock GetBlockAtTC(TimeCode _tc, out int _index, out ILogicTleBlock _prevBlock);
        /// <summary>
        /// Besides the In and Out bounds, this takes an int count of additional clips.
        /// </summary>
        List<ILogicTleBlock> GetBlocksInInterval(TimeCode _in, TimeCode _out, int _additionalClips);
        int InsertSorted(ILogicTleBlock _block);
        string Label { get; set; }
        string LabelMonos { get; set; }
        bool Muted { get; set; }
        int Num { get; set; }
        void SetActive(bool _active);
        void SortList();
        ILogicTleTimeline TimeLine { get; set; }
        LogicTleTrackType Type { get; set; }
        void UpdateBlockList(List<ILogicTleBlock> _blockList);
        void UpdateTrackLabelMonos();
    }
}
