/*
 * Describes a timeline block, a node that places a clip on a track. It carries the clip name and
 * limits, TCIn and TCOut, IRQIn and IRQDuration, a speed stored as SpeedN over SpeedD, an attached
 * effect, synchronized blocks, thumbnail state, and queries about swap and mute tags. IRQ counts
 * and TimeCode are converted by paired methods (IRQ2TC and TC2IRQ, each with an even-forcing
 * overload). The three SetSpeedAndEffectiveDuration overloads accept TimeCode, uint or speed-ratio
 * input together with the format for the IRQ duration, and each returns a bool.
 */
using NeoCSharp = System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;

using System.Drawing;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic.LogicTimeline;

using System.Collections.Generic;

using System.Drawing;


using NeoCSharp = System;

    internal interface ILogicTleBlock : ILogicTleNode {
        void ClearEffect();
        void ClearSynchronization();
        TimeCode ClipLimitIn { get; set; }
        TimeCode ClipLimitOut { get; set; }
        string ClipName { get; set; }
        /// <summary>
        /// Clone returns object, so callers cast it back; the interface does not say whether
        /// Effect, Elem or SynchronizedBlocks are shared or copied.
        /// </summary>
        object Clone();
        int ColorIndex { get; set; }
        void ComputeFieldDuration();
        void ComputeFieldDuration(byte _format);
        ILogicTleEffect Effect { get; set; }
        ILogicDataTimelineElem Elem { get; set; }
        string ElementName { get; set; }
        TimeCode FieldDuration { get; set; }
        ILogicDataTimelineTag GetGlobalSwap();
        void GetGlobalSwapMuteAudios(out List<int> _swap, out List<int> _mute, ILogicTleTimeline _tl);
        int GetValidSwapCount();
        int GetWithinBoundsSwapCount();
        bool HasGlobalSwap();
        bool HasSwapAtIRQ(TimeCode _IRQ);
        bool HasSwapAtOffset(int _offset);
        bool HasTagWithMute(ILogicTleTimeline _tl);
        byte InPointParam { get; set; }
        TimeCode IRQ2TC(uint _IRQ);
        TimeCode IRQ2TC(uint _IRQ, bool _forceEven);
        TimeCode IRQDuration { get; set; }
        TimeCode IRQIn { get; set; }
        bool Is100PC();
        bool IsBlackClip { get; set; }
        bool IsInJobResoreList { get; set; }
        bool IsLastBC { get; set; }
        bool IsLastBlock { get; set; }
        /// <summary>
        /// MULTICAM_Irq2TC splits one uint IRQ count into a ushort position, a TimeCode and a
        /// ushort field value, and MULTICAM_TC2Irq combines the same three parts back into one
        /// count.
        /// </summary>
        void MULTICAM_Irq2TC(uint _nbIrq_U32, out ushort _pos_U16, out TimeCode _tc, out ushort _fieldPcx_U16);
        void MULTICAM_TC2Irq(ushort _pos_U16, TimeCode _tc, ushort _fieldPcx_U16, out uint _nbIrq_U32);
        bool Online { get; set; }
        byte OutPointParam { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType { get; set; }
        bool RealCutPoint { get; set; }
        void SetGUID(string _Guid);
        bool SetSpeedAndEffectiveDuration(TimeCode _fieldDur, TimeCode _IRQDur, byte _formatForIRQDuration);
        bool SetSpeedAndEffectiveDuration(short _SpeedN, ushort _SpeedD, byte _formatForIRQDuration);
        bool SetSpeedAndEffectiveDuration(uint _fieldDur, uint _IRQDur, byte _formatForIRQDuration);
        void SetSynchronizedBlocks(List<ILogicTleBlock> _blocks);
        void SetTrack(int _value);
        /// <summary>
        /// Speed is a signed numerator over an unsigned denominator, so any negative speed is
        /// carried by SpeedN.
        /// </summary>
        ushort SpeedD { get; set; }
        short SpeedN { get; set; }
        List<ILogicTleBlock> SynchronizedBlocks { get; set; }
        byte TagByte { get; set; }
        uint TC2IRQ(TimeCode _tc);
        uint TC2IRQ(TimeCode _tc, bool _forceEven);
        TimeCode TCIn { get; set; }
        TimeCode TCOut { get; set; }
        Bitmap ThumbImage { get; set; }
        string ThumbPath { get; set; }
        int Track { get; set; }
        void TransferEffect(ILogicTleBlock _b);
        bool Uncommited { get; set; }
    }
}
