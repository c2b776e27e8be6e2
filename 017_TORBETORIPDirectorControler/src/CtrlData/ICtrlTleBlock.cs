using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    /// <summary>
    /// A clip placed on a track, which can be cloned and has the track as its parent node.
    /// </summary>
    internal interface ICtrlTleBlock : ICtrlTleNode, ICloneable{
        ICtrlDataTimelineElem Elem					             {get;set;}
        int Track						                             {get;set;}
        string ClipName                              {get;set;}
        string ElementName                           {get;set;}


        /// <summary>
        /// IRQIn and IRQDuration are positions in timeline IRQ units, while TCIn, TCOut and the
        /// clip limits are source timecodes; the methods below convert between the two.
        /// </summary>
        TimeCode IRQIn						                       {get;set;}
        TimeCode ClipLimitIn				                     {get;set;}
        TimeCode ClipLimitOut				                     {get;set;}
        TimeCode FieldDuration		                       {get;set;}
        TimeCode IRQDuration			                       {get;set;}
        TimeCode IRQ2TC(uint _IRQ);
        /// <summary>
        /// _forceEven rounds the result to an even value, which keeps conversions consistent when
        /// field parity matters.
        /// </summary>
        TimeCode IRQ2TC(uint _IRQ, bool _forceEven);
        uint TC2IRQ(TimeCode _tc);
        uint TC2IRQ(TimeCode _tc, bool _forceEven);
        /// <summary>
        /// SpeedN carries the sign, so a negative value plays backwards, and SpeedD is an unsigned
        /// denominator; for example SpeedN 1 with SpeedD 2 gives half speed.
        /// </summary>
        short SpeedN					                         {get;set;}//signe
        ushort SpeedD				                         {get;set;}

        bool Uncommited                                            {get;set;}
        System.Drawing.Bitmap ThumbImage				            {get;set;}  
        string ThumbPath				                         {get;set;}
        byte InPointParam				                         {get;set;}
        byte OutPointParam			                             {get;set;}
        byte TagByte                                               {get;set;}
        
        // These params are used to write the element in a drf file when this element is in a timeline
        // - It's the CIPRemoteConstants.TC_PRIMARY value
        // - Is set when the element is created (instance or duplication in the source view for this element)
        // - Is used when creating a Elementref in the timeline :
        //     - create a Elementref as a copy of the element in the source view
        //     - set PrimaryTCType to this value : this param will be used when the Elementref will be converted 
        //       in DRF format
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType			       {get;set;} 


        TimeCode TCIn                                              {get;set;} 
        TimeCode TCOut							                       {get;set;} 
        List<ICtrlTleBlock> SynchronizedBlocks                     {get;set;} 
        bool IsInJobResoreList                                     {get;set;} 
        bool IsLastBlock                                           {get;set;} 
        bool IsLastBC                                              {get;set;} 
        /// <summary>
        /// The three overloads set the same state from different inputs: field and IRQ durations as
        /// timecodes, as raw counts, or as a speed ratio.
        /// </summary>
        void SetSpeedAndEffectiveDuration(TimeCode _fieldDur, TimeCode _IRQDur, byte _formatForIRQDuration);
        void SetSpeedAndEffectiveDuration(uint _fieldDur, uint _IRQDur, byte _formatForIRQDuration);
        void SetSpeedAndEffectiveDuration(short _SpeedN, ushort _SpeedD, byte _formatForIRQDuration);
        /// <summary>
        /// Converts an IRQ count into a position, a timecode and a field counter, and
        /// MULTICAM_TC2Irq does the reverse, so changes to either must keep the round trip
        /// consistent.
        /// </summary>
        void MULTICAM_Irq2TC(uint _nbIrq_U32, out ushort _pos_U16, out TimeCode _tc, out ushort _fieldPcx_U16);
        void MULTICAM_TC2Irq(ushort _pos_U16, TimeCode _tc, ushort _fieldPcx_U16, out uint _nbIrq_U32);
        void MULTICAM_getEffectiveSpeed(uint _FieldDur, uint _IrqDur, out short _mSpeedN_S16, out ushort _mSpeedD_U16);
        ICtrlTleEffect Effect			                       {get;set;}
        int ColorIndex                                             {get;set;}
        bool IsBlackClip                                           {get;set;} 


        bool Online                                                {get;set;}

        /// <summary>
        /// Returns true when the block plays at normal 100 percent speed.
        /// </summary>
        bool Is100PC();
        void ComputeFieldDuration();
        void ComputeFieldDuration(byte _format);

        /// <summary>
        /// SynchronizedBlocks lists the other blocks tied to this one, and ClearSynchronization
        /// empties that link.
        /// </summary>
        void SetSynchronizedBlocks(List<ICtrlTleBlock> _blocks);
        void ClearSynchronization();

        bool RealCutPoint                                        { get; set; } 

        /// <summary>
        /// The timeline is passed in because global swaps and mutes depend on tags held at timeline
        /// level, not only on the block.
        /// </summary>
        void GetGlobalSwapMuteAudios(out List<int> _swap, out List<int> _mute, ICtrlTleTimeline _tl);

        bool HasTagWithMute(ICtrlTleTimeline _tl);

        //return true if the block has a swap global
        bool HasGlobalSwap();

        //return true if the block has a swap at this offset
        bool HasSwapAtOffset(int _offset);

        //return true if the block has a swap at this IRQ
        bool HasSwapAtIRQ(TimeCode _IRQ);

        //return the number of valid swaps
        int GetValidSwapCount();

        /// <summary>
        /// Unlike GetValidSwapCount, this counts only the swaps that fall within the block's
        /// bounds.
        /// </summary>
        int GetWithinBoundsSwapCount();

        ICtrlDataTimelineTag GetGlobalSwap();
    }
}
