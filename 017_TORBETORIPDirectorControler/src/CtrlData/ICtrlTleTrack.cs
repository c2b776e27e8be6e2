using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    /// <summary>
    /// A numbered track that holds a block list and links back to its timeline.
    /// </summary>
    internal interface ICtrlTleTrack : ICtrlTleNode, ICloneable{

        int Num                                   {get;set;}
        bool Active		                            { get;}
        bool Muted                                {get;set;}
        string Label                              {get;set;}
        /// <summary>
        /// LabelMonos is a second label used by the sync check, so keep it consistent with Label.
        /// </summary>
        string LabelMonos                         {get;set;}//used for the sync check

        // returns all the blocks crossing the given interval
        // Searched for AFTER _in + 1 to AFTER _out - 1 !
        //  (ENsures access to line from 0 !)
        // WATCH OUT !!! It may return a larger set because it doesn't check if blocks also start before _in or after _out !
        List<ICtrlTleBlock> GetBlocksInInterval(TimeCode _in, TimeCode _out, int _additionalClips);
        // return the block at the given TC
        ICtrlTleBlock GetBlockAtTC(TimeCode _tc, out ICtrlTleBlock _prevBlock);
        /// <summary>
        /// Besides the block, returns its index in BlockList and the block just before it, which
        /// can be null at the start of the track.
        /// </summary>
        ICtrlTleBlock GetBlockAtTC(TimeCode _tc, out int _index, out ICtrlTleBlock _prevBlock);
        ICtrlTleBlockList BlockList                {get;set;}
		    ICtrlTleTimeline TimeLine        {get;set;}
		    CtrlTleTrackType Type			         {get;set;}

		    /// <summary>
		    /// This overload returns only the block, without the previous block or index.
		    /// </summary>
		    ICtrlTleBlock GetBlockAtTC(TimeCode _tc);

        /// <summary>
        /// Active is read-only and can only be changed through SetActive.
        /// </summary>
        void SetActive(bool _active);
    }
}
