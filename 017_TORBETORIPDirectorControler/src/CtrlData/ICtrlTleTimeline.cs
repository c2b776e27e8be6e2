using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData{
    /// <summary>
    /// Root timeline node holding the tracks, marks, zoom and tag lists, with Format fixed once
    /// loaded.
    /// </summary>
    internal interface ICtrlTleTimeline : ICtrlTleNode, ICloneable{
        byte Format                             {get;}
        /// <summary>
        /// SpeedN carries the sign and SpeedD is the denominator, as on a block, but both are int
        /// here.
        /// </summary>
        int SpeedN						                  {get;set;}//signe
        int SpeedD                              {get;set;}
        CtrlAudioConfiguration AudioConfiguration {get;set;}
        int ZoomIN								                {get;set;}
        int ZoomOUT								                {get;set;}
        TimeCode StartTC                        {get;set;}
        TimeCode MarkINTC						            {get;set;}
        TimeCode MarkINAudioTC                  {get;set;}
        TimeCode MarkOUTTC						          {get;set;}
        TimeCode LastEditedTransition           {get;set;}
        TimeCode NowLineTC						            {get;set;}
        TimeCode EstimatedDuration              {get;set;}
        TimeCode[] OtherTCs                     {get;set;}
        /// <summary>
        /// _min is the smallest accepted span between marks; HasMarksTooSmall reports marks that
        /// are set but closer than that.
        /// </summary>
        bool HasMarks(TimeCode _min);
        bool HasMarksTooSmall(TimeCode _min);
        //return true if the selected mark is valid/set
        bool HasMark(bool _in);

        /// <summary>
        /// The flags widen the result: _UseTrackSelection limits the search to selected tracks,
        /// _includePartiallyIncludedBlocks adds blocks overlapping the edges, and the last two add
        /// black clips.
        /// </summary>
        List<ICtrlTleBlock> GetBlocksBetweenPoints(TimeCode _in, TimeCode _out, bool _UseTrackSelection, bool _includePartiallyIncludedBlocks, bool _includeLastBC, bool _includeBC);
        void GetExtremePoints(out TimeCode _in, out TimeCode _out);
        void GetExtremePoints(out TimeCode _in, out TimeCode _out, bool _considerEffects);
        /// <summary>
        /// _includeTrailingBlack decides whether black clips at the end count in the extreme out
        /// point, and _considerEffects extends the range by effect durations.
        /// </summary>
        void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out);
        void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out, bool _considerEffects);
				
        List<int> GetTracksByType(CtrlTleTrackType _type);
      
        List<ICtrlTleTrack> TrackList			        {get;set;}
        	
        List<ICtrlTleTagSelection> LocatorList  {get;}

        List<ICtrlTleTagSelection> TagGPIList   {get;}
        List<ICtrlTleTagSelection> TagGPIFXList {get;}
        
        /// <summary>
        /// Interval used by the polling thread.
        /// </summary>
        int PollingThreadSpeed			             {get;set;} 
        
        ICtrlDataTimeline TimeLineReference        {get;set;}
        // store associated transitions to restore every layers when modifying a BC transition
		    List<ICtrlTleTransition>	TransitionSelectionBackup{get;set;}
        
        bool HasOfflineAtTC(TimeCode _tc, List<int> _tracks);

        // true if a transition on a block has a preexisting transition EXCEPT if one of the transition is a black clip (then return false)
        bool HasTransitionAtIRQ(TimeCode _tc, int _track);
        // returns true if a selected block has a transition EXCEPT if one of the transition is a black clip (then return false)
        bool HasTransitionAtIRQ(ICtrlTleBlock[] _blocks);

        /// <summary>
        /// This overload checks for a transition at the IRQ of each given tag.
        /// </summary>
        bool HasTransitionAtIRQ(ICtrlTleTagSelection[] _tags);

        // returns true only if a selected block has transition
        bool IsTCOnTransition(TimeCode _tc, int _track);

        // Returns true if several blocks have a transition at this tc
        bool IsTCOnAllTransitions(TimeCode _tc);

        // Returns a list of blocks that have a matching louthID value
        List<ICtrlTleBlock> FindBlockFromLouthID(string _louthID);

        /// <summary>
        /// Several blocks can share one GUID, so this returns a list; RefreshSynchroList relinks
        /// those blocks as synchronized.
        /// </summary>
        List<ICtrlTleBlock> GetBlocksByGUID(string _guid);
        // refresh synchro list for all blocks with the same guid as _newGuid, except itself
        void RefreshSynchroList(string _newGuid);
        void RefreshAllSynchroLists();

        int CurrentZoom                        {get;set;}

        /// <summary>
        /// Raised after the timeline changes, so listeners can redraw.
        /// </summary>
        event EventHandler eTimeLineUpdated;

        //used by drawcuts
        TimeCode FRAME                          {get;}
    }
}
