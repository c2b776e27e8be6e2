/*
 * Timeline command holding all the data for a replace edit. This covers make-clip info, the in,
 * audio-in and out IRQ points, pre-roll, post-roll and edit guard band, and the recorder. It also
 * covers muted tracks, per-track TC offsets, the LogicReplaceMode and two option flags.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
#region Interface Definition

    interface ILogicReplaceCommand : ILogicTimelineCommand
#endregion
    {
        ILogicDataTimelineTleMakeClipInfo		MakeClipInfo		{ get; set; }
        ushort									EditGuardBand		{ get; set; }
        uint									InPointIRQ			{ get; set; }
        uint									InAudioPointIRQ		{ get; set; }
        byte									MuteTracks			{ get; set; }
        /// <summary>
        /// A list, unlike the scalar settings around it, so it can hold one offset per track.
        /// </summary>
        List<ushort>							OffsetTC			{ get; set; }
        uint									OutPointIRQ			{ get; set; }
        ushort									PostRoll			{ get; set; }
        ushort									PreRoll				{ get; set; }
        /// <summary>
        /// Recorder is a signed short, unlike the unsigned roll and guard band values.
        /// </summary>
        short									Recorder			{ get; set; }
        LogicReplaceMode						ReplaceMode			{ get; set; }
        /// <summary>
        /// UseGrowingClip and UseOverwrite are independent flags set alongside ReplaceMode.
        /// </summary>
        bool									UseGrowingClip		{ get; set; }
        bool									UseOverwrite		{ get; set; }

#region Inner class
#endregion
    }
}
