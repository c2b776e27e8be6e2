/*
 * Keeps the per-subtrack state of one timeline track in parallel arrays: clip lists, screen
 * drawing blocks, labels, capacity, status, selection and record-blink records. The constructor
 * sizes every array to the subtrack count, so one subtrack index is valid in all of them at once.
 * Callers fill the clip and block lists through Clips and Groups, order them with the static
 * comparers, and query them by screen X through GetDrawingBlocksAtX. Expansion, selection and
 * error checks read the filtering and visibility arrays of the attached graph track. Every method
 * of TleTrack itself catches any exception, logs it under the class log type and, where a value is
 * due, answers with a fallback such as false, null or "ERROR".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using SourceControler;
using IngestObject;
using LorviDor;
using RenlaNix;
using UserManager;
using Settings;

using CLog = Log.CLog;


using IpdGraphics;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TleGraphTrack = IngestEngine.TleGraphics.TleGraphTrack;
namespace IngestEngine
{
    internal class TleTrack
    {

        /// <summary>
        /// Category number passed with every logged exception; one static value shared by all
        /// tracks.
        /// </summary>
        private static int m_LogType = 17;

		/// <summary>
        /// private variables array
        /// </summary>
		private bool[] m_Selected; //just to know if the subtrack is selected

        /// <summary>
        /// blinking indicator for starting recording (set to true after successfull recording start)
        /// </summary>
        internal class TleTrackBlink
        {
            public bool started;
            public int state;

            public TleTrackBlink()
            {
                this.started = false;
                this.state = 0;
            }
        }
        /// <summary>
        /// One blink record per subtrack for record start and one for record stop; the constructor
        /// creates each element, so none is null.
        /// </summary>
        private TleTrackBlink[] m_StartRecStatus;
        private TleTrackBlink[] m_StopRecStatus;

        /// <summary>
        /// Source control
        /// </summary>
        private SourceControler.CSourceControler m_SourceCtrl;
        
        /// <summary>
        /// track number
        /// </summary>
        private int m_Num;

        /// <summary>
        /// label of the subtracks
        /// </summary>
        private string[] m_Label;

        /// <summary>
        /// error in label used to display in red the subtrack label
        /// </summary>
        private bool[] m_LabelError;
        
        /// <summary>
        /// visibility of the subtracks, optimisation fo the display "all tracks" mode
        /// </summary>
        private bool[] m_IsLabelVisible;

        private bool m_Muted;

        /// <summary>
        /// Clip list for each subtrack; SortClipList orders a list by TCIn.
        /// </summary>
        private List<TleClip>[] m_Clips;

        /// <summary>
        /// Drawing blocks for each subtrack, each spanning a screen X range; GetDrawingBlocksAtX
        /// scans a list for the blocks under a point, and SortBlockList orders it by XIn.
        /// </summary>
        private List<TleDrawingBlock>[] m_Groups;

        private bool m_Active;

        private int m_SubTracks;

        /// <summary>
        /// Remaining capacity for each subtrack, as a timecode count and in megabytes.
        /// GetCapacityString treats a zero in either as no value, and the warning flag asks for red
        /// text.
        /// </summary>
        private ulong[] m_CapacityTC;
        private float[] m_CapacityMb;
        private bool[] m_CapacityWarning;

        /// <summary>
        /// Latest status for each subtrack; the error checks skip null entries and test bit values
        /// 4 and 8 of the Status byte.
        /// </summary>
        private SourceItemStatus[] m_Status;

        private bool m_Checked;
        private bool m_Expanded;
        
        /// <summary>
        /// Supplies the subTracksVisible and subTracksFiltered arrays. It stays null until assigned
        /// through GraphTrack, and until then the methods that read it log the null reference and
        /// return false or do nothing.
        /// </summary>
        private TleGraphTrack m_GraphTrack; // Track view

        /// <summary>
        /// Source items passed to the constructor; the Format getter reads the first element.
        /// </summary>
        private List<SourceCtrlSourceItem> m_ListSourceItem; // Source items of the engine

        /// <summary>
        /// Guards only the subtrack count, which the constructor writes and SubTracks reads; no
        /// other member takes this lock.
        /// </summary>
        private object m_lockObject = new object();

        /// internal accessors
        /// 

        internal CSourceControler SourceCtrl
        {
            get { return this.m_SourceCtrl; }
            set { this.m_SourceCtrl = value; }
        }

        internal TleTrackBlink[] StartRecStatus
        {
            get { return this.m_StartRecStatus; }
            set { this.m_StartRecStatus = value; }
        }

        internal TleTrackBlink[] StopRecStatus
        {
            get { return this.m_StopRecStatus; }
            set { this.m_StopRecStatus = value; }
        }

        internal int Num
        {
            get { return this.m_Num; }
            set { this.m_Num = value; }
        }

        internal string[] Label
        {
            get { return m_Label; }
            set { m_Label = value; }
        }

        internal bool[] LabelError
        {
            get { return m_LabelError; }
            set { m_LabelError = value; }
        }

        internal bool[] IsLabelVisible
        {
            get { return m_IsLabelVisible; }
            set { m_IsLabelVisible = value; }
        }

        internal bool Muted
        {
            get { return m_Muted; }
            set { m_Muted = value; }
        }

        /// <summary>
        /// There is no setter, but the lists inside the array are handed out by reference, so
        /// callers add and remove clips directly.
        /// </summary>
        internal List<TleClip>[] Clips
        {
            get { return m_Clips; }
        }

        internal List<TleDrawingBlock>[] Groups
        {
            get { return m_Groups; }
        }

        internal bool Active
        {
            get { return this.m_Active; }
            set { this.m_Active = value; }
        }
        internal int SubTracks
        {
            get
            {
                lock (m_lockObject)
                {
                    return this.m_SubTracks;
                }
            }
        }

        public ulong[] CapacityTC
        {
            get { return this.m_CapacityTC; }
            set { this.m_CapacityTC = value; }
        }

        public float[] CapacityMb
        {
            get { return this.m_CapacityMb; }
            set { this.m_CapacityMb = value; }
        }

        internal bool[] CapacityWarning
        {
            get { return this.m_CapacityWarning; }
            set { this.m_CapacityWarning = value; }
        }

        /// <summary>
        /// Status array
        /// </summary>
        public SourceItemStatus[] Status
        {
            get { return this.m_Status; }
            set { this.m_Status = value; }
        }

        /// <summary>
        /// Zero means the format is not known yet; the getter then asks the source controller.
        /// </summary>
        private byte m_Format = 0;
        public byte Format
        {
            get
            {
                try
                {
                    // Lazy lookup: while the cached value is 0 and a controller exists, each read
                    // queries the video format of the first source item and stores it. A lookup
                    // that returns 0 is retried on the next read. A null or empty source item list
                    // throws here; the exception is logged and 0 is returned.
                    if ((m_Format == 0) &&
                        m_SourceCtrl != null)
                    {
                        this.m_Format = m_SourceCtrl.GetVideoFormat(this.m_ListSourceItem[0]);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                return this.m_Format;
            }
            // Assigning 0 makes the next read query the controller again.
            set { this.m_Format = value; }
        }

        internal bool Checked
        {
            get { return this.m_Checked; }
            set { this.m_Checked = value; }
        }

        internal bool Expanded
        {
            get { return this.m_Expanded; }
            set { this.m_Expanded = value; }
        }

        internal TleGraphTrack GraphTrack
        {
            get { return this.m_GraphTrack; }
            set { this.m_GraphTrack = value; }
        }

        internal List<SourceCtrlSourceItem> ListSourceItem
        {
            get { return this.m_ListSourceItem; }
            set { this.m_ListSourceItem = value; }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_num">track number</param>
        internal TleTrack(int _num, int _subtracks, CSourceControler _sc, List<SourceCtrlSourceItem> _lsi)
        {
            try
            {

                // SubTracks takes the same lock, so a concurrent reader waits until every array
                // below exists.
                lock (m_lockObject)
                {
                    this.m_SubTracks = _subtracks;
                    this.m_SourceCtrl = _sc;
                    this.m_ListSourceItem = _lsi;
                    this.m_Checked = false;
                    this.m_Num = _num;
                    this.m_Active = true;

                    //initialise array with the number of subtracks
                    this.m_CapacityMb = new float[_subtracks];
                    this.m_CapacityTC = new ulong[_subtracks];
                    this.m_CapacityWarning = new bool[_subtracks];
                    this.m_Label = new string[_subtracks];
                    this.m_LabelError = new bool[_subtracks];
                    this.m_IsLabelVisible = new bool[_subtracks];
                    this.m_Status = new SourceItemStatus[_subtracks];
                    this.m_Selected = new bool[_subtracks];

                    this.m_Clips = new List <TleClip>[_subtracks];
                    this.m_Groups = new List<TleDrawingBlock>[_subtracks];

                    this.m_StartRecStatus = new TleTrackBlink[_subtracks];
                    this.m_StopRecStatus = new TleTrackBlink[_subtracks];

                    // Lists and blink records are created one by one because new arrays of
                    // reference types start with null elements. The other arrays keep their
                    // defaults: false, 0, or null for labels and statuses.
                    for (int i = 0; i < _subtracks; i++)
                    {
                        this.m_Clips[i] = new List<TleClip>();
                        this.m_Groups[i] = new List<TleDrawingBlock>();
                        this.m_StartRecStatus[i] = new TleTrackBlink();
                        this.m_StopRecStatus[i] = new TleTrackBlink();
                    }
                }
            }
            catch (Exception e)
            {
                // A failure, such as a negative subtrack count, is logged and not rethrown. The
                // object is still returned, keeping whatever fields were assigned before the
                // failure.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Release the source controller and the source items
        /// </summary>
        public void Dispose()
        {
            try
            {
                // After this the controller is null, so Format stops querying and the
                // online-status check in GetCapacityString ends in the logged "ERROR" result.
                if (this.m_SourceCtrl != null)
                {
                    this.m_SourceCtrl.Dispose();
                    this.m_SourceCtrl = null;
                }

                this.m_ListSourceItem = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Empty the clip lists.
        /// </summary>
        internal void ClearClips()
        {
            try
            {
                // Empties each subtrack's clip and block list but keeps the arrays and the list
                // objects, so references already obtained through Clips or Groups stay valid.
                foreach (List<TleClip> list in this.m_Clips)
                {
                    list.Clear();
                }

                foreach (List<TleDrawingBlock> list in this.m_Groups)
                {
                    list.Clear();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
	
		/// <summary>
        /// compare function for the sorting of the blocks.
		/// Sorting base on In position
		/// In this case, a block have only 1 clip
		/// </summary>
		internal static int cBlockComp(CBlock a, CBlock b)
        {
            try
            {
                // Orders blocks ascending by the time-of-day TC In of each block's asset item. Any
                // exception while reaching that value is logged, and the pair compares as equal.
                if (a.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value > b.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value)
                {
                    return 1;
                }
                else
                    if (a.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value < b.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value)
                    {
                        return -1;
                    }
                    else
                        return (int)(a.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value - b.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (0);
        }
		
		/// <summary>
        /// compare function for the sorting of the blocks.
		/// Sorting base on the In screen position of the block
		/// </summary>
		internal static int tleDrawingBlockComp(TleDrawingBlock a, TleDrawingBlock b)
        {
            try
            {
                // Ascending by screen XIn. List.Sort is not stable, so blocks with equal XIn may
                // come out in either order. An exception here, such as a null block, gives -1.
                return a.XIn - b.XIn;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (-1);
        }
		
		/// <summary>
        /// compare function for the sorting of the clips.
		/// Sorting base on In position
		/// </summary>
		internal static int tleClipComp(TleClip a, TleClip b)
        {
            try
            {
                // Explicit comparisons give the sign directly, with no subtraction that could
                // overflow on large TCIn values.
                if (a.TCIn > b.TCIn)
                {
                    return 1;
                }
                else if (a.TCIn < b.TCIn)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return (0);
        }

        /// <summary>
        /// Returns an empty string when the format is still 0 after the lazy lookup or the subtrack
        /// has no timecode capacity. Otherwise it loads the capacity into a timecode in the zoom's
        /// format with SetIRQ and formats it as a long hour string. An invalid subtrack index is
        /// logged and gives "ERROR".
        /// </summary>
        internal string GetTCCapacityString(int _subtrack)
        {
            try
            {
                if (Format == 0 ||
                    m_CapacityTC[_subtrack] == 0)
                    return "";

                TimeCode tc = new TimeCode(TleZoom.instance.Format);
                tc.SetIRQ((uint)m_CapacityTC[_subtrack]);

                return tc.ToLongHourString(true);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return "ERROR";
        }

        /// <summary>
        /// Sets _red when the text should be drawn in the warning colour, and _tc to true for
        /// timecode text or false for a byte size. Both are assigned before the try, so they hold
        /// defined values even when "ERROR" is returned.
        /// </summary>
        internal string GetCapacityString(int _subtrack, out bool _red, out bool _tc)
        {
            _red = false;
            _tc = true;
            try
            {
                if (m_CapacityWarning[_subtrack])
                    _red = true;

                // The timecode form is used unless the user's unit is megabytes, and also when the
                // megabyte capacity is 0.
                if (CUserManager.UserSetting.CapacityUnit != CSettingList.CapacityUnit.Mb ||
                    m_CapacityMb[_subtrack] == 0)
                {
                    // If there is no TC, or the TC is equal to 0
                    if (Format == 0 ||
                        m_CapacityTC[_subtrack] == 0)
                    {
                        // If there is no usable timecode and the subtrack's current source item is
                        // online in PLAY, the text is "N.A." and the warning colour is dropped.
                        // Any other online state falls through and formats the stored timecode.
                        if (m_SourceCtrl.CurrentSourceItems[_subtrack].Online.Value == CIPRemoteConstants.OnlineStatus.PLAY)
                        {
                            _red = false;
                            return "N.A.";
                        }
                    }

                    // Here the capacity is loaded with SetUnits, where GetTCCapacityString uses
                    // SetIRQ.
                    TimeCode  tc = new TimeCode(TleZoom.instance.Format);
                    tc.SetUnits(m_CapacityTC[_subtrack]);
                    return tc.ToLongHourString(true);
                }

                _tc = false;
                float i = m_CapacityMb[_subtrack];
        
                // Each step up divides by 1024 and is used only while the value stays under 1000.
                // When the F2 text reaches six characters (three integer digits), only one decimal
                // is kept. Examples: 512.3 gives "512.30", which is six characters, so the result
                // is "512.3 MB"; 99.5 gives "99.50 MB"; 2048 becomes 2 and gives "2.00 GB".
                if (i < 1000)
                {
                    if (i.ToString("F2").Length >= 6)
                    {
                        return i.ToString("F1") + " MB";
                    }
                    else
                    {
                        return i.ToString("F2") + " MB";
                    }
                }

                i = i / 1024;
                if (i < 1000)
                {
                    if (i.ToString("F2").Length >= 6)
                    {
                        return i.ToString("F1") + " GB";
                    }
                    else
                    {
                        return i.ToString("F2") + " GB";
                    }
                }

                // Anything of 1000 GB or more is shown in TB, with no larger unit; for example,
                // 1500000 MB divides to about 1.43 and gives "1.43 TB".
                i = i / 1024;
                if (i.ToString("F2").Length >= 6)
                {
                    return i.ToString("F1") + " TB";
                }
                else
                {
                    return i.ToString("F2") + " TB";
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return "ERROR";
        }

		/// <summary>
		/// Get the DrawinBlocks at a screen x position
		/// </summary>
		/// <param name="_subtrack">sub track to analyse</param>
		/// <param name="_X">screen X position</param>
		/// <param name="_closest">return the closest clip border from the X position</param>
		/// <returns></returns>
		public List<TleDrawingBlock> GetDrawingBlocksAtX(int _subtrack, int _X, out TleClip _closest)
		{
			_closest = null;

			try
			{
				int dummy;
				// Both edge positions go to one discarded variable; only the block list and the
				// closest clip reach the caller.
				return GetDrawingBlocksAtX(_subtrack, _X, out _closest, out dummy, out dummy);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return null;
		}
		
		/// <summary>
		/// Get the DrawinBlocks at a screen x position
		/// </summary>
		/// <param name="_subtrack">sub track to analyse</param>
		/// <param name="_X">screen X position</param>
		/// <param name="_closest">return the closest clip border from the X position</param>
		/// <param name="closestXIn">X position of the In position of the _closest clip</param>
		/// <param name="closestXOut">X position of the Out position of the _closest clip</param>
		/// <returns></returns>
		public List<TleDrawingBlock> GetDrawingBlocksAtX(int _subtrack, int _X, out TleClip _closest, 
															out int closestXIn, out int closestXOut)
		{
			// The out values are reset first. A caller therefore sees null and 0 when no clip is
			// found, or when an exception is logged and null is returned.
			_closest = null;			
			closestXIn = 0;
			closestXOut = 0;
			
			try
			{
				List<TleDrawingBlock> match = new List<TleDrawingBlock>();
				
				// A block matches when _X lies in its XIn..XOut range, both ends inclusive. The
				// loop continues past non-matching blocks instead of stopping, so it does not rely
				// on the list being sorted.
				foreach (TleDrawingBlock db in m_Groups[_subtrack])
				{
					if (db.XOut < _X)
					{
						continue;
					}
					else if (db.XIn > _X)
					{
						continue;
					}
					
					// this block is physically over the drawing position
					bool _virtual = false;
					// A block holding even one virtual clip is left out of the result entirely.
					foreach (TleClip clip in db.Clips)
					{
						if (clip.Virtual)
						{
							_virtual = true;
							break;
						}
					}
					
					if (!_virtual)
					{
						match.Add(db);
					}
				}

                // The first clip of the matching blocks seeds _closest. A later clip replaces it
                // only when its In or its Out edge is strictly nearer to _X than both edges of the
                // current choice, so ties keep the earlier clip. Example: _X = 100 with current
                // edges 80 and 130 (distances 20 and 30); a clip with In at 95 (distance 5) takes
                // over, while one with edges 75 and 125 (25 each) does not.
                if (match.Count > 0)
                {
                    foreach (TleDrawingBlock db in match)
                    {
                        if (db.Clips != null && db.Clips.Length > 0)
                        {
                            foreach (TleClip clip in db.Clips)
                            {
                                if (clip.Virtual)
                                    continue;

                                if (_closest == null)
                                {
                                    _closest = clip;
                                    // Edges are converted from timeline units to screen X through
                                    // the shared zoom instance, so the result depends on the
                                    // current zoom state.
                                    closestXIn = TleZoom.instance.WorldXToScreenX(clip.TCIn);
                                    closestXOut = TleZoom.instance.WorldXToScreenX(clip.TCOut);
                                }
                                else
                                {
                                    int sx_In = TleZoom.instance.WorldXToScreenX(clip.TCIn);
                                    int sx_Out = TleZoom.instance.WorldXToScreenX(clip.TCOut);

                                    if (((Math.Abs(_X - sx_In) < Math.Abs(_X - closestXIn)) &&
                                        (Math.Abs(_X - sx_In) < Math.Abs(_X - closestXOut))) ||
                                        ((Math.Abs(_X - sx_Out) < Math.Abs(_X - closestXIn)) &&
                                        (Math.Abs(_X - sx_Out) < Math.Abs(_X - closestXOut))))
                                    {
                                        _closest = clip;
                                        closestXIn = TleZoom.instance.WorldXToScreenX(clip.TCIn);
                                        closestXOut = TleZoom.instance.WorldXToScreenX(clip.TCOut);
                                    }
                                }
                            }
                        }
                    }
                }
                // An empty list, not null, means no block lies under _X; null follows only a
                // logged exception.
                return match;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        public void SortBlockList(int _subtrack)
        {
            try
            {
                Comparison<TleDrawingBlock> comp = new Comparison<TleDrawingBlock>(tleDrawingBlockComp);

                // An index at or past the end is skipped without logging. SortClipList has no such
                // check, so there the index error is caught and logged.
                if (this.m_Groups.Length > _subtrack)
                {
                    this.m_Groups[_subtrack].Sort(comp);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// sort the clip list using the comparison function "tleClipComp"
        /// sorting base on the In position
        /// using the C# List method.
        /// </summary>
        public void SortClipList(int _subtrack)
        {
            try
            {
                Comparison<TleClip> comp = new Comparison<TleClip>(tleClipComp);
                m_Clips[_subtrack].Sort(comp);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Subtrack 0 is never changed; only entries from 1 up in the graph track's visibility
        /// array are set. That array's length, not the subtrack count, bounds the loop.
        /// </summary>
        internal void SetExpanded(bool _Expanded)
        {
            try
            {
                m_Expanded = _Expanded;

                for (int i = 1; i < m_GraphTrack.subTracksVisible.Length; i++)
                {
                    m_GraphTrack.subTracksVisible[i] = m_Expanded;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void ToggleExpanded()
        {
            try
            {
                // Negates the stored flag and applies it through SetExpanded, so visibility
                // follows the new value.
                this.SetExpanded(!this.m_Expanded);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// True when any subtrack from index 1 up is not filtered out. Subtrack 0 is never counted,
        /// so a track with a single subtrack always answers false.
        /// </summary>
        internal bool HasNode()
        {
            try
            {
                for (int i = 1; i < this.m_SubTracks; i++)
                {
                    if (!this.m_GraphTrack.subTracksFiltered[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        internal bool IsSubTrackInErrorState(int _TrackNb)
        {
            try
            {
                // An error is reported only for an existing, unfiltered subtrack whose status is
                // present and has bit value 4 or 8 set. A negative index throws on the filter
                // array and is logged as false.
                if (_TrackNb < this.m_SubTracks && !this.m_GraphTrack.subTracksFiltered[_TrackNb])
                {
                    if (this.m_Status != null && this.m_Status.Length > _TrackNb && this.m_Status[_TrackNb] != null)
                    {
                        if ((((byte)this.m_Status[_TrackNb].Status) & 4) == 4 ||
                            (((byte)this.m_Status[_TrackNb].Status) & 8) == 8)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        internal bool AreSubtracksInErrorState()
        {
            try
            {
                // Applies the same test as IsSubTrackInErrorState to every subtrack and returns at
                // the first hit; filtered subtracks never count.
                for (int i = 0; i < this.m_SubTracks; i++)
                {
                    if (!this.m_GraphTrack.subTracksFiltered[i] && this.m_Status != null && this.m_Status.Length > i &&
							this.m_Status[i] != null && ((((byte)this.m_Status[i].Status) & 4) == 4 ||
							(((byte)this.m_Status[i].Status) & 8) == 8))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        internal void Select(int _subtrack)
        {
            try
            {
                // A filtered subtrack cannot be selected: asking to select it clears its flag
                // instead.
                if (!m_GraphTrack.subTracksFiltered[_subtrack])
                {
                    m_Selected[_subtrack] = true;
                }
                else
                {
                    m_Selected[_subtrack] = false;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        

        internal void Unselect()
        {
            try
            {
                // Clears each flag through the single-subtrack overload, so one bad index is
                // logged there without stopping the loop.
                for (int i = 0; i < this.m_SubTracks; i++)
                {
                    Unselect(i);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        internal void Unselect(int _subtrack)
        {
            try
            {
                m_Selected[_subtrack] = false;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        internal bool IsSelected()
        {
            try
            {
                for (int i = 0; i < m_SubTracks; i++)
                {
                    if (m_Selected[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }

        internal bool IsSelected(int _subtrack)
        {
            try
            {
                // An invalid index is logged and reported as not selected.
                return m_Selected[_subtrack];
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
    }
}
