/*
 * Computes projected start times for the broadcastable elements of a playlist and, in AsWillRun
 * mode, builds the matching log lines. A first pass filters the elements to those that are ready,
 * executed or virtual, resets their timing fields, and indexes their start modes and loop bounds
 * by filtered position. A walk then starts at the element named by the player's last command. It
 * chains each element's start onto the previous element's end, using GetDuration and
 * GetEffectDuration. Hard start modes make the timing open-ended, while timecode-hard and locked
 * elements re-anchor it from their StartModeTime. Loops and a single whole-playlist wrap are
 * unrolled by moving the index backwards.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Collections.Generic;
using IpdDataObject;


namespace PlaylistControler
{

    public partial class PlaylistElemManager
    {

        /// <summary>
        ///     Determine l'heure du direct et l'heure Asrun de chaque element d'une liste de lecture
        /// </summary>
        /// <param name="_CalculateOnAirTimeType">type de calcul recherche</param>
        /// <param name="_PlaylistItem">liste de lecture a traiter</param>
        /// <param name="_InfoPlayers">infos sur l'element en cours de lecture</param>
        /// <param name="_MaxNbElemInFile">nombre maxi d'elements pour l'asrun</param>
        /// <param name="_IsPgmPrv">Connaitre si l'item est pgm ou prv</param>
        /// <param name="_AsWillRunLog">lignes de l'asrun</param>
        public void CalculateOnAirTime(CalculateOnAirTimeType _CalculateOnAirTimeType, PlaylistItem _PlaylistItem, InfoPlayer _InfoPlayers, int _MaxNbElemInFile, bool _IsPgmPrv, out List<String> _AsWillRunLog)
        {
            // The out parameter is assigned before the try block, so the caller always gets either
            // a list or null, even when the calculation later throws. Only AsWillRun mode gets a
            // list; every other mode returns null. Lines already added before an exception stay in
            // the list.
            if (_CalculateOnAirTimeType == CalculateOnAirTimeType.AsWillRun)
            {
                _AsWillRunLog = new List<string>();
            }
            else
            {
                _AsWillRunLog = null;
            }

            // The three start-mode dictionaries are keyed by index in _AllElemOfPlaylist, not by
            // index in the raw playlist. Every later lookup uses CurrentElemIndexInPlaylist, which
            // walks that filtered list.
            Dictionary<int, PlaylistCtrlPlaylistElem> ListElemLocked = new Dictionary<int, PlaylistCtrlPlaylistElem>();
            // Timecode-hard elements re-anchor the running time to their own StartModeTime. The
            // other two dictionaries make the timing open-ended (hard) or offer a point from which
            // it can resume (locked).
            Dictionary<int, PlaylistCtrlPlaylistElem> ListElemTimecodeHard = new Dictionary<int, PlaylistCtrlPlaylistElem>();
            // Every start mode that is not hard, timecode-hard or soft lands here. So does a
            // virtual clip in hard mode, because the locked test excludes virtual clips and hard
            // mode differs from soft. Elements found here make the running time unknown from that
            // point on.
            Dictionary<int, PlaylistCtrlPlaylistElem> ListElemHard = new Dictionary<int, PlaylistCtrlPlaylistElem>();
            // These map a loop id to the filtered index of its first and its last element.
            // Dictionary.Add throws on a duplicate loop id, and the outer catch then abandons the
            // whole calculation.
            Dictionary<uint, int> ListStartEndLoop = new Dictionary<uint, int>();
            // The first-element map drives the jump back for each repeat. The last-element map is
            // read only when a loop with pending repeats is met with no current loop id, to
            // continue just after the loop's last element.
            Dictionary<uint, int> ListEndLoop = new Dictionary<uint, int>();
            // The walk indexes only this filtered list. Elements that are not ready, executed or
            // virtual are neither timed nor logged.
            List<PlaylistCtrlPlaylistElem> _AllElemOfPlaylist = new List<PlaylistCtrlPlaylistElem>();

            // In the first pass this counts the elements kept so far, so each kept element gets
            // the next filtered index as its key.
            int CurrentIndexFirstLoop;
            PlaylistCtrlPlaylistElem CurrentPlaylistElem;

            // Set only when the whole playlist wraps back to index 0. It both lets Interface mode
            // stop at the anchor and changes the end-of-list tests in the lock search.
            bool IsCurrentIndexFirstLoopCalculate = false;
            // This base date is advanced by one day each time a time-of-day start is found to have
            // already passed. Every date set afterwards, through SetDate, uses the advanced day.
            DateTime SDTIDate; // date courante
            // Holds the start of the locked element chosen during the current pass. It is compared
            // against other locks so that the earliest one replaces it.
            TimeCode StartModeDate = TimeCode.Empty;
            // Before the anchor this holds the live SDTI time. After each timed element it holds
            // that element's end time, which is its start plus its duration. It is TimeCode.Empty
            // when the timing is open-ended.
            TimeCode CurrentSDTIDate = TimeCode.Empty;
            // Start time of the element being timed. It is set from the anchor or from a
            // timecode-hard start, and at the end of each pass after the anchor it becomes the
            // previous element's end.
            TimeCode CurrentTC = TimeCode.Empty;
            // Carries the element's duration, in fields, into each log line rather than a time of
            // day.
            TimeCode AsRunLogTimeCode = TimeCode.Empty;
            // True means the running time is unknown: a hard element, a past dated start or a
            // field-boundary border has broken the chain. While it is true, elements get an empty
            // as-will-run time and a zero duration until a lock or timecode-hard start resumes the
            // chain.
            bool LoopNotFinish = false;
            // Once set, later elements get an empty as-will-run time. In Interface mode it also
            // ends the while loop.
            bool FinishCalculation = false;

            // Both start at 300, a ratio of 1. They are passed by reference to GetDuration, so
            // whatever values it leaves are carried into the next element's call.
            short SpeedN = 300;
            short SpeedD = 300;
            // Duration in fields returned by GetDuration for the current element. It is forced to
            // 0 when the timing is open-ended, and a value of -1 is logged as an empty timecode.
            int DurationWithEffect = 0;
            // Remaining repeats of the loop being unrolled. A value above 0 at a loop's last
            // element sends the walk back to the loop start.
            int CurrentLoopToExecute = 0;
            // Filtered index of the element whose number matches the player's preview element id.
            // If no element matches, it stays 0, so the jumps that target it go to the first
            // broadcastable element.
            int gTest = 0;
            // Loop id currently being repeated. A value of 0 means none, and it is reset to 0 when
            // the repeats are used up.
            uint iCurrentIdLoop = 0;
            // UInt32.MaxValue means no loop has been entered yet. It is set to the loop id on the
            // first jump back, and reset whenever a non-loop element's pass reaches the loop
            // handling.
            uint iPreviousIdLoop = UInt32.MaxValue;
            // Position of the walk in _AllElemOfPlaylist. It is moved forwards by one, backwards
            // by loop and wrap jumps, and directly to the key of a chosen lock.
            int CurrentElemIndexInPlaylist = 0;
            // Set once the walk has jumped from the on-air element to the preview element, so that
            // the jump is made at most once per call.
            bool already_visit_FirstElemOnAir = false;
            bool FlagThrowElemOnAir = false;
            // Becomes true at the on-air element and never clears again. It gates OnAirTime for
            // later elements and all log lines.
            bool isInsertElemOnAir = false;
            // Recomputed only at the anchor. True when a train element's in and out cut modes put
            // the border on a field boundary.
            bool border_collise_with_field = false;
            // Set together with LoopNotFinish by hard and past dated elements, and cleared only
            // when a lock is taken. While it is set, GetDuration is not called for the following
            // elements.
            bool hasolatedElem = false;


            // Counts whole-playlist wraps. The wrap test requires it to be 0, so the playlist is
            // unrolled at most one extra time.
            int nbrepet = 0;

            try
            {
                // The base date is read once, as a DateTime, at the start. The later GetSDTIDate
                // calls re-read the live time only for comparisons, while dates keep coming from
                // this base plus any day advances. If the read throws, the catch only logs.
                SDTIDate = StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime();                

                    // determine la liste des elements vraiment diffusable
                    // - status == PLSReady || PLSExecuted
                    // - ou clip virtuel
                    CurrentIndexFirstLoop = 0;
                    // This first pass keeps only ready, executed or virtual elements. It also
                    // clears every time and on-air flag the walk below will set again, so stale
                    // values from an earlier call never survive on elements that are recomputed.
                    for (int cptel = 0; cptel < _PlaylistItem.PlaylistElems.Count; cptel++)
                    {

                        // A virtual clip is kept whatever its status. A real clip is kept only
                        // when it is ready or already executed.
                        if ((_PlaylistItem.PlaylistElems[cptel].Value.Status.Value == RenlaNix.CIPRemoteConstants.ElemPlsStatus.ElemPls_PLSReady) ||
                            (_PlaylistItem.PlaylistElems[cptel].Value.Status.Value == RenlaNix.CIPRemoteConstants.ElemPlsStatus.ElemPls_PLSExecuted) ||
                            _PlaylistItem.PlaylistElems[cptel].Value.ClipLouthID.Value == RenlaNix.CUtilities.s_VirtualClipLouthID)
                        {

                            _AllElemOfPlaylist.Add(_PlaylistItem.PlaylistElems[cptel].Value);

                            // Element verrouillé
                            if (_PlaylistItem.PlaylistElems[cptel].Value.StartMode.Value == RenlaNix.CIPRemoteConstants.ElemPlsStartMode.ElemPls_ModeHard
                                && _PlaylistItem.PlaylistElems[cptel].Value.ClipLouthID.Value != RenlaNix.CUtilities.s_VirtualClipLouthID)
                            {
                                // The key is the filtered index, which is unique for each kept
                                // element, so this Add cannot meet a duplicate key.
                                ListElemLocked.Add(CurrentIndexFirstLoop, _PlaylistItem.PlaylistElems[cptel].Value);
                            }
                            else if (_PlaylistItem.PlaylistElems[cptel].Value.StartMode.Value == RenlaNix.CIPRemoteConstants.ElemPlsStartMode.ElemPls_ModeTCHard)
                            {
                                ListElemTimecodeHard.Add(CurrentIndexFirstLoop, _PlaylistItem.PlaylistElems[cptel].Value);
                            }
                            else if (_PlaylistItem.PlaylistElems[cptel].Value.StartMode.Value != RenlaNix.CIPRemoteConstants.ElemPlsStartMode.ElemPls_ModeSoft)
                            {
                                ListElemHard.Add(CurrentIndexFirstLoop, _PlaylistItem.PlaylistElems[cptel].Value);
                            }
                            if (_PlaylistItem.PlaylistElems[cptel].Value.IsFirstElemOfLoop.Value == true)
                            {
                                // Two kept elements that both mark the start of the same loop id
                                // make Add throw.
                                ListStartEndLoop.Add(_PlaylistItem.PlaylistElems[cptel].Value.IDLoop.Value, CurrentIndexFirstLoop);
                            }
                            if (_PlaylistItem.PlaylistElems[cptel].Value.IsLastElemOfLoop.Value == true)
                            {
                                ListEndLoop.Add(_PlaylistItem.PlaylistElems[cptel].Value.IDLoop.Value, CurrentIndexFirstLoop);
                            }

                            _PlaylistItem.PlaylistElems[cptel].Value.OnAirTime.Value =TimeCode.Empty;
                            
                            _PlaylistItem.PlaylistElems[cptel].Value.OnAirTimeAsWillRunLog.Value = TimeCode.Empty;

                            _PlaylistItem.PlaylistElems[cptel].Value.NbRunLoopToExecuted.SetToNull();
                            _PlaylistItem.PlaylistElems[cptel].Value.isCurrentElemOnAir.Value = false;
                            _PlaylistItem.PlaylistElems[cptel].Value.isNextElemOnAir.Value = false;
                            // gtest foudn the index of elements on air 
                            if (_PlaylistItem.PlaylistElems[cptel].Value.PlaylistElemNum.Value == _InfoPlayers.idElemPrv.Value)
                            {
                                // If several elements carry the preview id, the last one kept
                                // wins.
                                gTest = CurrentIndexFirstLoop;
                            }

                            // The walk starts at the element named by the player's last playlist
                            // command. If none matches, it starts at index 0.
                            if ((int)_PlaylistItem.PlaylistElems[cptel].Value.PlaylistElemNum == (uint)_InfoPlayers.LastPlayListCommandIdElem)
                            {
                                // As with the preview index, a later matching element overwrites
                                // an earlier one, so the last kept element with that number
                                // becomes the starting point.
                                CurrentElemIndexInPlaylist = CurrentIndexFirstLoop;
                            }

                            // For the loop currently on air, the player's own remaining run count
                            // overrides the element's NbRunLoop. This is done for skipped elements
                            // too, in the else branch, so the value is set even when the loop end
                            // is not broadcastable.
                            if (_PlaylistItem.PlaylistElems[cptel].Value.IsLastElemOfLoop.Value == true)
                            {
                                // The player's remaining count is stored as a ushort in
                                // NbRunLoopToExecuted, only on the loop's last element.
                                if ((_InfoPlayers.InternalLoopidOnAir.Value == _PlaylistItem.PlaylistElems[cptel].Value.IDLoop.Value))
                                {
                                    _PlaylistItem.PlaylistElems[cptel].Value.NbRunLoopToExecuted.Value = ((ushort)_InfoPlayers.InternalLoopNbRunOnAir.Value);
                                }
                                
                            }
                            
                            // This index advances only for kept elements, which is why it serves
                            // as the filtered-list key.
                            CurrentIndexFirstLoop++;
                        }
                        else
                        {
                            if (_PlaylistItem.PlaylistElems[cptel].Value.IsLastElemOfLoop.Value == true)
                            {
                                if ((_InfoPlayers.InternalLoopidOnAir.Value == _PlaylistItem.PlaylistElems[cptel].Value.IDLoop.Value))
                                {
                                    _PlaylistItem.PlaylistElems[cptel].Value.NbRunLoopToExecuted.Value = ((ushort)_InfoPlayers.InternalLoopNbRunOnAir.Value);
                                }
                            }
                        }
                    }

                    // Counts every pass of the while loop, including passes that only skip
                    // elements before the anchor, for the 10000-pass guard.
                    int nbElem = 0;
                    // Filtered index of the anchor element. Interface mode compares the walk
                    // position with it to detect a full turn.
                    int ElemIndexInPlaylist = 0;
                    // False until the anchor is reached. It selects the anchor branch, which
                    // derives the start from the player, or the chaining branch used for every
                    // later element.
                    bool CurrentElemeInPlaylistFind = false;
                    // Set on the first return to the anchor in Interface mode. A later return then
                    // ends the walk if the element's loop id differs from iPreviousIdLoop.
                    bool already_calculate_FirstElemOnAir = false;

                    // The walk stops when the index runs past the broadcastable list. Interface
                    // mode also stops once FinishCalculation is set, and AsWillRun mode stops once
                    // the log holds _MaxNbElemInFile lines. Other modes rely on the index running
                    // out, or on the 10000-pass guard at the end of the body.
                    while (_AllElemOfPlaylist.Count > CurrentElemIndexInPlaylist 
                        && (_CalculateOnAirTimeType != CalculateOnAirTimeType.Interface || FinishCalculation == false)
                        && (_CalculateOnAirTimeType != CalculateOnAirTimeType.AsWillRun || _AsWillRunLog.Count < _MaxNbElemInFile))
                    {
                        // Reset for each pass. It becomes true when a lock has been chosen as the
                        // next position; this bypasses loop handling and makes the anchor use the
                        // lock's time as its start.
                        bool NextElemeInPlaylistFind = false;
                        // Set only when an open-ended chain resumes at a time-of-day lock. When
                        // both flags are true, the whole-playlist wrap test is skipped for this
                        // pass.
                        bool NextElemeInPlaylistisTrue = false;
                        // Resetting it for each pass means the earliest-lock comparison only sees
                        // a lock chosen in the same pass.
                        StartModeDate = new TimeCode();
                        CurrentPlaylistElem = _AllElemOfPlaylist[CurrentElemIndexInPlaylist];

                        // recherche de la date courante                        
                        if (CurrentElemeInPlaylistFind == false)
                        {
                            // The same test that set the starting index in the first pass, so the
                            // anchor is normally the element where the walk began.
                            if ((int)CurrentPlaylistElem.PlaylistElemNum == (uint)_InfoPlayers.LastPlayListCommandIdElem)
                            {
                                CurrentElemeInPlaylistFind = true;
                                ElemIndexInPlaylist = CurrentElemIndexInPlaylist;
                                float Duration = 0;
                                border_collise_with_field = false;
                                // For a train element, the in and out cut modes decide whether the
                                // border falls on a field boundary. When it does, the elapsed
                                // duration is not computed and the element is treated as
                                // unfinished.
                                if (CurrentPlaylistElem.isTrain.Value)
                                {
                                    // Worked cases: hard in with hard or last-25-frames out leaves
                                    // no collision; hard in with any other out collides; a
                                    // non-hard in collides unless the out is last-25-frames.
                                    if ((byte)CurrentPlaylistElem.TypeBorneIn == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutMode_Hard)
                                    {
                                        if ((byte)CurrentPlaylistElem.TypeBorneOut != (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutMode_Hard &&
                                            (byte)CurrentPlaylistElem.TypeBorneOut != (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutModeLast25Frames)
                                        {
                                            border_collise_with_field = true;
                                        }
                                    }
                                    else
                                    {
                                        if ((byte)CurrentPlaylistElem.TypeBorneOut != (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutModeLast25Frames)
                                        {

                                            border_collise_with_field = true;

                                        }
                                    }
                                }

                                // On a collision, Duration stays 0, which leaves the start equal
                                // to the player's on-air time.
                                if (!border_collise_with_field)
                                {
                                    // Duration is the time already played of the current element,
                                    // scaled by speed as played-field count times SpeedD over
                                    // SpeedN. For example, 100 fields played at SpeedN 300 and
                                    // SpeedD 300 give 100; at half speed, with SpeedN 150, they
                                    // give 200. When the player is stopped, the element's own
                                    // speed is used, or 1:1 if its SpeedD is 0.
                                    if (_InfoPlayers.SpeedN.Value > 0)
                                    {
                                        if ((byte)CurrentPlaylistElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutModeLast25Frames &&
                                        (byte)CurrentPlaylistElem.TypeBorneIn == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutMode_Soft)
                                        {
                                            // With a soft in and a last-25-frames out, the
                                            // player's Irq value is used directly instead of the
                                            // offset from the clip's in point.
                                            Duration = ((float)_InfoPlayers.Irq.Value) * ((short)_InfoPlayers.SpeedD) / ((short)_InfoPlayers.SpeedN);
                                        }
                                        else if (CurrentPlaylistElem.ClipLouthID.Value != RenlaNix.CUtilities.s_VirtualClipLouthID)
                                        {
                                            // For a real clip, the played part is measured from
                                            // VideoBorneIn. For a virtual clip, it is measured
                                            // from INVirtual, converted to fields.
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - CurrentPlaylistElem.VideoBorneIn.Value)) * ((short)_InfoPlayers.SpeedD) / ((short)_InfoPlayers.SpeedN);
                                        }
                                        else
                                        {
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - ((TimeCode)CurrentPlaylistElem.INVirtual).ToIRQ())) * ((short)_InfoPlayers.SpeedD) / ((short)_InfoPlayers.SpeedN);

                                        }
                                    }
                                    else if (CurrentPlaylistElem.SpeedD.Value == 0)
                                    {
                                        if ((byte)CurrentPlaylistElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutModeLast25Frames &&
                                         (byte)CurrentPlaylistElem.TypeBorneIn == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutMode_Soft)
                                        {
                                            Duration = ((float)_InfoPlayers.Irq.Value) * 600 / 600;
                                        }
                                        else if (CurrentPlaylistElem.ClipLouthID.Value != RenlaNix.CUtilities.s_VirtualClipLouthID)
                                        {
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - CurrentPlaylistElem.VideoBorneIn.Value)) * 600 / 600;
                                        }
                                        else
                                        {
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - ((TimeCode)CurrentPlaylistElem.INVirtual).ToIRQ())) * 600 / 600;

                                        }
                                    }
                                    else
                                    {
                                        if ((byte)CurrentPlaylistElem.TypeBorneOut == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutModeLast25Frames &&
                                        (byte)CurrentPlaylistElem.TypeBorneIn == (byte)RenlaNix.CIPRemoteConstants.PFCutMode.PFCutMode_Soft)
                                        {
                                            Duration = ((float)_InfoPlayers.Irq.Value) * ((short)CurrentPlaylistElem.SpeedD.Value) / ((short)CurrentPlaylistElem.SpeedN.Value);
                                        }
                                        else if (CurrentPlaylistElem.ClipLouthID.Value != RenlaNix.CUtilities.s_VirtualClipLouthID)
                                        {
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - CurrentPlaylistElem.VideoBorneIn.Value)) * ((short)CurrentPlaylistElem.SpeedD.Value) / ((short)CurrentPlaylistElem.SpeedN.Value);
                                        }
                                        else
                                        {
                                            Duration = ((float)(_InfoPlayers.LastPlayListCommandOnAirField.Value - ((TimeCode)CurrentPlaylistElem.INVirtual).ToIRQ())) * ((short)CurrentPlaylistElem.SpeedD.Value) / ((short)CurrentPlaylistElem.SpeedN.Value);

                                        }
                                    }
                                }

                                // A fresh live reading. It is the "now" against which a
                                // timecode-hard start of the anchor is compared.
                                CurrentSDTIDate = StatusPollingII.StatusPollingClient.GetSDTIDate();
                                // le start mode est a l'heure
                                if (_InfoPlayers.SpeedN.Value == 0)
                                {
                                    // A stopped player sitting on a hard element leaves the timing
                                    // open-ended. Without any locked element, nothing after it can
                                    // be timed.
                                    if (ListElemHard.ContainsKey(CurrentElemIndexInPlaylist))
                                    {

                                        LoopNotFinish = true;
                                        hasolatedElem = true;
                                        if (ListElemLocked.Count == 0)
                                        {
                                            FinishCalculation = true;
                                        }

                                    }
                                    if (ListElemTimecodeHard.ContainsKey(CurrentElemIndexInPlaylist))
                                    {
                                        // A start time whose date equals TimeCode.Empty's date is
                                        // a time of day only. If it has already passed today, it
                                        // is placed on the next day, and SDTIDate is advanced for
                                        // all later dates.
                                        if (ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                        {
                                            // Worked case: with the live time at 10:00, a 09:00
                                            // start is placed on the next day and a 10:30 start
                                            // stays today. An equal time stays today, because the
                                            // test is less-or-equal.
                                            if (CurrentSDTIDate.ToDateTime().TimeOfDay.TotalMilliseconds <= ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                            {
                                                LoopNotFinish = false;
                                                CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                                CurrentTC.SetDate(SDTIDate);
                                                CurrentSDTIDate.SetDate(SDTIDate);
                                            }
                                            else
                                            {
                                                LoopNotFinish = false;
                                                CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                                SDTIDate = SDTIDate.AddDays(1);
                                                CurrentTC.SetDate(SDTIDate);
                                                CurrentSDTIDate.SetDate(SDTIDate);
                                            }
                                        }
                                        else
                                        {
                                            // A fully dated start time that is already past cannot
                                            // be reached. The element is treated as open-ended,
                                            // and the calculation finishes unless a locked element
                                            // can resume it.
                                            if (CurrentSDTIDate < ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value)
                                            {

                                                // A future dated start is used as it is, without
                                                // SetDate, because it already carries its own date.
                                                LoopNotFinish = false;
                                                CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                            }
                                            else
                                            {

                                                LoopNotFinish = true;
                                                hasolatedElem = true;
                                                if (ListElemLocked.Count == 0)
                                                {
                                                    FinishCalculation = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // While stopped, the walk can resume at a locked element. That
                                // element must be the current one or the timing must be
                                // open-ended. Its start time becomes the new reference, rolled to
                                // the next day if the time of day has passed.
                                if (_InfoPlayers.SpeedN == 0 && ListElemLocked.Count > 0)
                                {

                                    // The first lock to match, in the dictionary's enumeration
                                    // order, wins. Taking it clears LoopNotFinish and moves the
                                    // index to that lock's key, after which no other key passes
                                    // the test.
                                    foreach (KeyValuePair<Int32, PlaylistCtrlPlaylistElem> keyvalue in ListElemLocked)
                                    {
                                        if (CurrentElemIndexInPlaylist == keyvalue.Key || LoopNotFinish == true)
                                        {
                                            if (keyvalue.Value.StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                            {
                                                // Here an equal time rolls to the next day, because
                                                // this test is strictly less-than, unlike the
                                                // less-or-equal used for timecode-hard starts.
                                                if (StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime().TimeOfDay.TotalMilliseconds < keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                {
                                                    CurrentElemIndexInPlaylist = keyvalue.Key;
                                                    CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                    CurrentSDTIDate.SetDate(SDTIDate);
                                                    StartModeDate = CurrentSDTIDate;
                                                    NextElemeInPlaylistFind = true;
                                                    LoopNotFinish = false;
                                                    hasolatedElem = false;
                                                }
                                                else
                                                {
                                                    CurrentElemIndexInPlaylist = keyvalue.Key;
                                                    CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                    SDTIDate = SDTIDate.AddDays(1);
                                                    CurrentSDTIDate.SetDate(SDTIDate);
                                                    StartModeDate = CurrentSDTIDate;
                                                    NextElemeInPlaylistFind = true;
                                                    LoopNotFinish = false;
                                                    hasolatedElem = false;
                                                }
                                            }
                                            else
                                            {

                                                // A dated lock is taken either when the timing is
                                                // open-ended or when its time is still in the
                                                // future, and it keeps its own date.
                                                if (LoopNotFinish == true || (StatusPollingII.StatusPollingClient.GetSDTIDate() < keyvalue.Value.StartModeTime.Value))
                                                {
                                                    CurrentElemIndexInPlaylist = keyvalue.Key;
                                                    CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                    StartModeDate = CurrentSDTIDate;
                                                    NextElemeInPlaylistFind = true;
                                                    LoopNotFinish = false;
                                                    hasolatedElem = false;
                                                }

                                            }
                                        }

                                    }
                                }
                                // When a lock was chosen, its time becomes the start directly.
                                // Otherwise the start is derived from the player or left empty.
                                if (!NextElemeInPlaylistFind)
                                {
                                    if (!LoopNotFinish)
                                    {
                                        // Start time is the player's on-air time minus the part
                                        // already played. If that would be zero or less, or the
                                        // conversion throws, the field count stays 0, or falls
                                        // back to the on-air time itself.
                                        if (CurrentTC == TimeCode.Empty)
                                        {
                                            // Worked case: with the on-air time at 90000 fields
                                            // and Duration at 100, the start is at 89900 fields. A
                                            // Duration of 90000 or more leaves the field count at
                                            // 0.
                                            float RemainingDuration = (float)_InfoPlayers.LastPlayListCommandOnAirTime.Value.ToIRQ() - Duration;
                                            UInt32 CurrentTimeCodeIrq = 0;

                                            // RemainingDuration guards against a negative value,
                                            // which Convert.ToUInt32 would reject.
                                            if (RemainingDuration > 0)
                                            {
                                                try
                                                {
                                                    // Convert.ToUInt32 on a float rounds to the nearest
                                                    // integer and throws OverflowException above
                                                    // UInt32.MaxValue, which sends control to the
                                                    // fallback.
                                                    CurrentTimeCodeIrq = Convert.ToUInt32((float)_InfoPlayers.LastPlayListCommandOnAirTime.Value.ToIRQ() - Duration);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log.CLog.Log.AddException(m_LogType, ex);
                                                    Log.CLog.Log.AddError(m_LogType, "System.Convert.ToUInt32 failed " + _InfoPlayers.LastPlayListCommandOnAirTime.Value.ToIRQ());
                                                    CurrentTimeCodeIrq = _InfoPlayers.LastPlayListCommandOnAirTime.Value.ToIRQ();
                                                }
                                            }

                                            // The start is rebuilt in the element's own video
                                            // format, so the field count converts at that format's
                                            // rate before the base date is applied.
                                            CurrentTC = new TimeCode(CurrentPlaylistElem.VideoFormat.Value);

                                            CurrentTC.SetIRQ(CurrentTimeCodeIrq);
                                            CurrentTC.SetDate(SDTIDate);                          

                                        }
                                        // The start itself is known here, but the end is not.
                                        // Setting this flag makes the code below skip GetDuration
                                        // and leave the end empty.
                                        if (border_collise_with_field)
                                        {
                                            LoopNotFinish = true;
                                        }

                                    }
                                    else
                                    {
                                        
                                        // Open-ended timing from a hard or past start gives the
                                        // anchor an empty start time.
                                        CurrentTC = TimeCode.Empty;
                                        
                                    }
                                    // FlagThrowElemOnAir lets the next locked element take over
                                    // after the on-air element. It is set when the player is
                                    // stopped and running outside a speed schedule, in force mode,
                                    // or in a speed schedule on the last raw element.
                                    if (_InfoPlayers.SpeedN.Value == 0 && ((_InfoPlayers.Status.Value & (UInt32)RenlaNix.CIPRemoteConstants.State.State_IRCORun) != 0 && (_InfoPlayers.Status.Value & (UInt32)RenlaNix.CIPRemoteConstants.State.State_InSpeedSchedule) == 0 || (_InfoPlayers.ForceMode.Value == 1 ||
                                        ((_InfoPlayers.Status.Value & (UInt32)RenlaNix.CIPRemoteConstants.State.State_IRCORun) != 0 && (_InfoPlayers.Status.Value & (UInt32)RenlaNix.CIPRemoteConstants.State.State_InSpeedSchedule) != 0
                                        && _PlaylistItem.PlaylistElems.Count > 0 && (_InfoPlayers.idElem.Value == _PlaylistItem.PlaylistElems[_PlaylistItem.PlaylistElems.Count - 1].Value.PlaylistElemNum.Value)))))
                                    {
                                        // Only this branch and the initial false value control the
                                        // flag before it is read. It is cleared again when the
                                        // FlagThrowElemOnAir lock search takes a lock.
                                        FlagThrowElemOnAir = true;
                                    }

                                }
                                else
                                {
                                    // Start of the chosen lock, copied so that later SetDate and
                                    // arithmetic on CurrentTC leave CurrentSDTIDate's object
                                    // untouched.
                                    CurrentTC = (TimeCode)CurrentSDTIDate.Clone();
                                }

                                // Only the element the player reports as on air gets OnAirTime.
                                // The other elements only receive the as-will-run time.
                                if (CurrentPlaylistElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value)
                                {
                                    // The anchor may be a different element from the one reported
                                    // on air, in which case the anchor gets only its as-will-run
                                    // time.
                                    CurrentPlaylistElem.OnAirTime.Value = (TimeCode)CurrentTC.Clone();
                                }
                                if (FinishCalculation)
                                {
                                    // FinishCalculation can already be set here by a hard or past
                                    // start met while stopped with no locks.
                                    CurrentPlaylistElem.OnAirTimeAsWillRunLog.Value = TimeCode.Empty;
                                }
                                else
                                {
                                    CurrentPlaylistElem.OnAirTimeAsWillRunLog.Value = (TimeCode)CurrentTC.Clone();
                                }
                                CurrentSDTIDate = new TimeCode(CurrentPlaylistElem.VideoFormat.Value);
                                CurrentSDTIDate.SetDate(SDTIDate);


                                // A new timecode in the element's format, whose field count is
                                // later set to the duration for the log line.
                                AsRunLogTimeCode = new TimeCode(CurrentPlaylistElem.VideoFormat.Value);
                                // With open-ended timing, the end time is left empty and the
                                // duration is zeroed, so the following elements get no time until
                                // a locked start re-anchors them.
                                if (LoopNotFinish == false)
                                {
                                    // GetDuration can set LoopNotFinish by reference. The
                                    // following addition still uses the returned
                                    // DurationWithEffect.
                                    GetDuration(CurrentPlaylistElem, _InfoPlayers, _IsPgmPrv, ref SpeedN, ref SpeedD, ref DurationWithEffect, ref LoopNotFinish);
                                    // The TimeCode-plus-int operator gives the end time, which
                                    // becomes the next element's start at the end of the pass.
                                    CurrentSDTIDate = CurrentTC + DurationWithEffect;
                                }
                                else
                                {
                                    CurrentSDTIDate = TimeCode.Empty;
                                    DurationWithEffect = 0;

                                }

                                // l'element du pgm est le prochain element a lire
                                if (CurrentPlaylistElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value)
                                {
                                    // Reaching the on-air element at the anchor switches on
                                    // OnAirTime for later elements and logging from this element
                                    // onwards.
                                    isInsertElemOnAir = true;
                                    if (CurrentPlaylistElem.isCurrentElemOnAir.Value == false)
                                    {
                                        CurrentPlaylistElem.isCurrentElemOnAir.Value = true;
                                        if (CurrentPlaylistElem.isNextElemOnAir.Value == true)
                                        {
                                            CurrentPlaylistElem.isNextElemOnAir.Value = false;
                                        }
                                    }
                                }
                                // Log lines are written only from the on-air element onwards.
                                // Elements before it are timed but never logged.
                                if (isInsertElemOnAir && _CalculateOnAirTimeType == CalculateOnAirTimeType.AsWillRun && _AsWillRunLog != null)
                                {
                                    // The duration is logged as a field count. The element's start
                                    // time is read by GetAsWillRunLogstring from the element
                                    // itself or from the arguments it is given.
                                    AsRunLogTimeCode.SetIRQ((UInt32)DurationWithEffect);
                                    _AsWillRunLog.Add(GetAsWillRunLogstring(CurrentPlaylistElem,
                                                                        AsRunLogTimeCode));
                                }
                            }
                            else
                            {
                                // An element before the commanded one is skipped without any
                                // timing.
                                CurrentElemIndexInPlaylist++;
                            }
                        }
                        else
                        {

                            // After the anchor, each element is checked in the same way: hard
                            // elements break the timing and timecode-hard elements re-anchor it.
                            if (ListElemHard.ContainsKey(CurrentElemIndexInPlaylist))
                            {

                                // A hard element met after the anchor makes the chain open-ended
                                // whether the player is running or stopped, unlike at the anchor.
                                LoopNotFinish = true;
                                hasolatedElem = true;
                                if (ListElemLocked.Count == 0)
                                {
                                    FinishCalculation = true;
                                }
                            }
                            // The same rules as at the anchor, but CurrentSDTIDate here is the
                            // previous element's end time, not the live time.
                            if (ListElemTimecodeHard.ContainsKey(CurrentElemIndexInPlaylist))
                            {
                                if (ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                {
                                    // Worked case: a previous end at 23:50 with a time-of-day
                                    // start at 00:10 places the start on the next day, because
                                    // 23:50 is later than 00:10.
                                    if (CurrentSDTIDate.ToDateTime().TimeOfDay.TotalMilliseconds <= ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                    {
                                        LoopNotFinish = false;
                                        CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                        CurrentTC.SetDate(SDTIDate);
                                        CurrentSDTIDate.SetDate(SDTIDate);
                                    }
                                    else
                                    {
                                        LoopNotFinish = false;
                                        CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                        SDTIDate = SDTIDate.AddDays(1);
                                        CurrentTC.SetDate(SDTIDate);
                                        CurrentSDTIDate.SetDate(SDTIDate);
                                    }
                                }
                                else
                                {
                                    // A dated timecode-hard start earlier than the previous end
                                    // cannot be reached and makes the chain open-ended.
                                    if (CurrentSDTIDate < ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value)
                                    {

                                        LoopNotFinish = false;
                                        CurrentTC = (TimeCode)ListElemTimecodeHard[CurrentElemIndexInPlaylist].StartModeTime.Value.Clone();
                                    }
                                    else
                                    {

                                        LoopNotFinish = true;
                                        hasolatedElem = true;
                                        if (ListElemLocked.Count == 0)
                                        {
                                            FinishCalculation = true;
                                        }
                                    }
                                }
                            }

                            // la lecture est stopée avant l'element
                            if (LoopNotFinish == false)
                            {
                                // remise a jour du time code du debut de l'element suivante
                                CurrentTC -= GetEffectDuration((Boolean)_IsPgmPrv, CurrentPlaylistElem);
                                // OnAirTime is set once and only from the on-air element onwards.
                                // This stops a later loop pass from overwriting the first computed
                                // start.
                                if (CurrentPlaylistElem.OnAirTime.Value == TimeCode.Empty)
                                {
                                    // This covers every element after the on-air one, and the
                                    // on-air element itself.
                                    if (isInsertElemOnAir || (CurrentPlaylistElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value))
                                    {
                                        CurrentPlaylistElem.OnAirTime.Value = (TimeCode)CurrentTC.Clone();
                                    }
                                }
                                // The as-will-run time is written on each pass, so a later loop
                                // pass replaces an earlier one, unlike OnAirTime.
                                if (FinishCalculation)
                                {
                                    CurrentPlaylistElem.OnAirTimeAsWillRunLog.Value = TimeCode.Empty;
                                }
                                else
                                {
                                    CurrentPlaylistElem.OnAirTimeAsWillRunLog.Value = (TimeCode)CurrentTC.Clone();
                                }
                            }
                            else
                            {
                                // Open-ended elements are cleared even if an earlier pass gave
                                // them a time.
                                CurrentPlaylistElem.OnAirTimeAsWillRunLog.Value = TimeCode.Empty;

                            }

                            // calcul de la durée avec effet
                            if (hasolatedElem == false)
                            {
                                GetDuration(CurrentPlaylistElem, _InfoPlayers, _IsPgmPrv, ref SpeedN, ref SpeedD, ref DurationWithEffect, ref LoopNotFinish);
                            }

                            // calcul du temps restant avec effet de l'element
                            if (LoopNotFinish == false)
                            {
                                // The end comes from the start already adjusted by the effect
                                // duration.
                                CurrentSDTIDate = CurrentTC + DurationWithEffect;

                            }
                            else
                            {
                                DurationWithEffect = 0;
                            }


                            // l'element du pgm est le prochain element a lire
                            if (isInsertElemOnAir == false && CurrentPlaylistElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value)
                            {
                                isInsertElemOnAir = true;
                                if (CurrentPlaylistElem.isCurrentElemOnAir.Value == false)
                                {
                                    CurrentPlaylistElem.isCurrentElemOnAir.Value = true;
                                    if (CurrentPlaylistElem.isNextElemOnAir.Value == true)
                                    {
                                        CurrentPlaylistElem.isNextElemOnAir.Value = false;
                                    }
                                }
                            }
                            // AsWillRun mode stops adding lines once _MaxNbElemInFile is reached,
                            // through the while condition.
                            if (isInsertElemOnAir && _CalculateOnAirTimeType == CalculateOnAirTimeType.AsWillRun && _AsWillRunLog != null)
                            {
                                // A duration of -1 is written as an empty timecode in the log
                                // line, rather than being cast to a huge unsigned value.
                                if (DurationWithEffect == -1)
                                {
                                    AsRunLogTimeCode = TimeCode.Empty;
                                }
                                else
                                {
                                    AsRunLogTimeCode.SetIRQ((UInt32)DurationWithEffect);
                                }
                                _AsWillRunLog.Add(GetAsWillRunLogstring(CurrentPlaylistElem,
                                                                    AsRunLogTimeCode));
                            }
                        }

                        // Only after the anchor does the walk advance here; before it, the skip
                        // branch has already moved the index.
                        if (CurrentElemeInPlaylistFind == true)
                        {
                            if (_CalculateOnAirTimeType == CalculateOnAirTimeType.Interface)
                            {
                                // In Interface mode the walk ends on returning to the anchor
                                // element with no loop runs pending. That happens either after a
                                // whole-playlist wrap, or on a second visit once the loop id has
                                // changed.
                                if (ElemIndexInPlaylist == CurrentElemIndexInPlaylist && CurrentLoopToExecute == 0)
                                {
                                    if (IsCurrentIndexFirstLoopCalculate)
                                    {
                                        FinishCalculation = true;
                                    }

                                    if (already_calculate_FirstElemOnAir)
                                    {
                                        // iPreviousIdLoop holds the last loop that was jumped back
                                        // into, or UInt32.MaxValue outside loops.
                                        if (iPreviousIdLoop != ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value)
                                        {
                                            FinishCalculation = true;
                                        }

                                    }
                                    else
                                    {
                                        already_calculate_FirstElemOnAir = true;
                                    }

                                }
                            }


                            // gtests sert uniquement a passer sur le dernier element a lire
                            if (already_visit_FirstElemOnAir == false)
                            {
                                // After the on-air element is timed, the walk jumps to the preview
                                // element when the two differ. Example: on air at index 4 with the
                                // preview at index 9 means index 9 is timed next and marked as
                                // next on air.
                                if ((CurrentPlaylistElem.PlaylistElemNum.Value == _InfoPlayers.idElem.Value))
                                {
                                    if (CurrentPlaylistElem.PlaylistElemNum.Value != _InfoPlayers.idElemPrv.Value)
                                    {
                                        // The jump is put off while the preview element starts a
                                        // loop and repeats are still pending.
                                        if (_AllElemOfPlaylist[gTest].IsFirstElemOfLoop.Value == true && CurrentLoopToExecute > 0)
                                        {
                                            CurrentElemIndexInPlaylist = CurrentElemIndexInPlaylist + 1;
                                        }
                                        else
                                        {
                                            CurrentElemIndexInPlaylist = gTest;
                                            already_visit_FirstElemOnAir = true;
                                            // The preview element is marked as next and loses any
                                            // current flag, so the two flags are never both true
                                            // on it after this step.
                                            if (_AllElemOfPlaylist[CurrentElemIndexInPlaylist].isNextElemOnAir.Value == false)
                                            {
                                                _AllElemOfPlaylist[CurrentElemIndexInPlaylist].isNextElemOnAir.Value = true;

                                                if (_AllElemOfPlaylist[CurrentElemIndexInPlaylist].isCurrentElemOnAir.Value == true)
                                                {
                                                    _AllElemOfPlaylist[CurrentElemIndexInPlaylist].isCurrentElemOnAir.Value = false;
                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        // When the on-air and preview elements are the same, there
                                        // is no jump and the walk moves on normally.
                                        CurrentElemIndexInPlaylist = CurrentElemIndexInPlaylist + 1;
                                    }
                                }
                                else
                                {

                                    CurrentElemIndexInPlaylist = CurrentElemIndexInPlaylist + 1;

                                }


                            }
                            else
                            {
                                CurrentElemIndexInPlaylist = CurrentElemIndexInPlaylist + 1;

                            }
                            // recherche le premier element verrouillé
                            if (ListElemLocked.Count > 0)
                            {

                                foreach (KeyValuePair<Int32, PlaylistCtrlPlaylistElem> keyvalue in ListElemLocked)
                                {
                                    // test du premier element verroullé
                                    if (FlagThrowElemOnAir)
                                    {
                                        if (ListElemLocked.Count != 0)
                                        {
                                            // The ListElemLocked.Count test is always true inside
                                            // the foreach. The real condition is whether the
                                            // lock's index has been passed or the timing is
                                            // open-ended.
                                            if ((CurrentElemIndexInPlaylist >= keyvalue.Key) || LoopNotFinish == true)
                                            {
                                                if (keyvalue.Value.StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                                {
                                                    // Strictly less-than: a lock time equal to the live
                                                    // time of day is placed on the next day.
                                                    if (StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime().TimeOfDay.TotalMilliseconds < keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                    {
                                                        CurrentElemIndexInPlaylist = keyvalue.Key;
                                                        CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                        CurrentSDTIDate.SetDate(SDTIDate);
                                                        StartModeDate = CurrentSDTIDate;
                                                        NextElemeInPlaylistFind = true;
                                                        LoopNotFinish = false;
                                                        hasolatedElem = false;
                                                        FlagThrowElemOnAir = false;
                                                    }
                                                    else
                                                    {
                                                        CurrentElemIndexInPlaylist = keyvalue.Key;
                                                        CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                        SDTIDate = SDTIDate.AddDays(1);
                                                        CurrentSDTIDate.SetDate(SDTIDate);
                                                        StartModeDate = CurrentSDTIDate;
                                                        NextElemeInPlaylistFind = true;
                                                        LoopNotFinish = false;
                                                        hasolatedElem = false;
                                                        FlagThrowElemOnAir = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // A dated lock whose time is already past is skipped
                                                    // while timing is still known.
                                                    if (LoopNotFinish == false && (StatusPollingII.StatusPollingClient.GetSDTIDate() >= keyvalue.Value.StartModeTime.Value))
                                                    {
                                                        continue;
                                                    }

                                                    CurrentElemIndexInPlaylist = keyvalue.Key;
                                                    CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                    StartModeDate = CurrentSDTIDate;
                                                    NextElemeInPlaylistFind = true;
                                                    LoopNotFinish = false;
                                                    hasolatedElem = false;
                                                    FlagThrowElemOnAir = false;

                                                }
                                            }
                                        }
                                    }
                                    else
                                    // recherche du verrou n+1
                                    {
                                        // Without the on-air flag, the walk looks for the next
                                        // lock that the running end time has reached.
                                        if (NextElemeInPlaylistFind == false)
                                        {

                                            // Start mode est a l'heure
                                            if (keyvalue.Value.StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                            {
                                                // Only a lock later in the day than the current
                                                // element's start qualifies here when the timing is
                                                // known. Open-ended timing goes to the resume
                                                // branch.
                                                if (LoopNotFinish == false && (CurrentTC.ToDateTime().TimeOfDay.TotalMilliseconds < keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds))
                                                {
                                                    if (LoopNotFinish == false)
                                                    {
                                                        // A lock is only taken once the running end time has
                                                        // reached it. Before that, the walk keeps playing
                                                        // elements normally, except at the end of the list
                                                        // without a playlist wrap.
                                                        if (CurrentElemIndexInPlaylist != _AllElemOfPlaylist.Count || ((bool)_InfoPlayers.LoopPlaylist && !IsCurrentIndexFirstLoopCalculate))
                                                        {
                                                            // Worked case: with an end at 10:20 and a lock at
                                                            // 10:30, the lock is skipped and the next element is
                                                            // timed normally. With an end at 10:40, the lock is
                                                            // taken and the walk jumps to it.
                                                            if (CurrentSDTIDate.ToDateTime().TimeOfDay.TotalMilliseconds < keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                    }

                                                    // The flag is set tentatively so that the skip test
                                                    // below can clear it again with a continue.
                                                    NextElemeInPlaylistFind = true;
                                                    if (LoopNotFinish == false || _CalculateOnAirTimeType != CalculateOnAirTimeType.Interface)
                                                    {
                                                        // A lock is skipped if it is not the current element
                                                        // and either the timing is open-ended or the walk is
                                                        // past the list end. That skip applies whenever the
                                                        // timing is still known, or whenever the mode is not
                                                        // Interface.
                                                        if (CurrentElemIndexInPlaylist != keyvalue.Key && (LoopNotFinish == true || CurrentElemIndexInPlaylist == _AllElemOfPlaylist.Count))
                                                        {
                                                            NextElemeInPlaylistFind = false;
                                                            continue;
                                                        }
                                                    }

                                                    // Taking the lock moves the walk to it and restarts
                                                    // the chain from its time of day on the current base
                                                    // date.
                                                    CurrentElemIndexInPlaylist = keyvalue.Key;
                                                    CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                    CurrentSDTIDate.SetDate(SDTIDate);
                                                    StartModeDate = CurrentSDTIDate;
                                                    NextElemeInPlaylistFind = true;

                                                    LoopNotFinish = false;
                                                    hasolatedElem = false;
                                                }
                                                else
                                                {
                                                    // With open-ended timing, a time-of-day lock still
                                                    // resumes the calculation. It is rolled to tomorrow
                                                    // if its time has passed today.
                                                    if (LoopNotFinish == true)
                                                    {
                                                        // Inside this branch LoopNotFinish is true, so the
                                                        // test reduces to the lock not being at the current
                                                        // index.
                                                        if (CurrentElemIndexInPlaylist != keyvalue.Key || LoopNotFinish == false)
                                                        {
                                                            NextElemeInPlaylistFind = true;
                                                            NextElemeInPlaylistisTrue = true;

                                                            CurrentElemIndexInPlaylist = keyvalue.Key;
                                                            CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();

                                                            // Strictly greater: a lock time equal to the live
                                                            // time of day stays on the current base day.
                                                            if (StatusPollingII.StatusPollingClient.GetSDTIDate().ToDateTime().TimeOfDay.TotalMilliseconds > keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                            {
                                                                SDTIDate = SDTIDate.AddDays(1);
                                                            }

                                                            CurrentSDTIDate.SetDate(SDTIDate);
                                                            StartModeDate = CurrentSDTIDate;
                                                            NextElemeInPlaylistFind = true;

                                                            LoopNotFinish = false;
                                                            hasolatedElem = false;
                                                        }


                                                    }
                                                }
                                            }
                                            else if (CurrentTC < keyvalue.Value.StartModeTime.Value)
                                            {
                                                // With no known current time, a dated lock already
                                                // passed in real time is not usable.
                                                if (CurrentTC == TimeCode.Empty)
                                                {
                                                    if (StatusPollingII.StatusPollingClient.GetSDTIDate() >= keyvalue.Value.StartModeTime.Value)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                if (LoopNotFinish == false)
                                                {
                                                    // Less-or-equal here, so a dated lock exactly at the
                                                    // running end time is skipped, while the time-of-day
                                                    // path takes one at the same time.
                                                    if (CurrentElemIndexInPlaylist != _AllElemOfPlaylist.Count || ((bool)_InfoPlayers.LoopPlaylist && !IsCurrentIndexFirstLoopCalculate))
                                                    {
                                                        if (CurrentSDTIDate <= keyvalue.Value.StartModeTime.Value)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                NextElemeInPlaylistFind = true;
                                                if (LoopNotFinish == false || _CalculateOnAirTimeType != CalculateOnAirTimeType.Interface)
                                                {
                                                    if (CurrentElemIndexInPlaylist != keyvalue.Key && (LoopNotFinish == true || CurrentElemIndexInPlaylist == _AllElemOfPlaylist.Count))
                                                    {
                                                        NextElemeInPlaylistFind = false;
                                                        continue;
                                                    }
                                                }

                                                CurrentElemIndexInPlaylist = keyvalue.Key;
                                                CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                StartModeDate = CurrentSDTIDate;

                                                LoopNotFinish = false;
                                                hasolatedElem = false;
                                            }
                                        }
                                        else
                                        {

                                            // Once a lock is chosen, a later lock in the
                                            // dictionary replaces it only if it starts earlier, so
                                            // the earliest applicable start wins.
                                            if (keyvalue.Value.StartModeTime.Value.ToDateTime().Date == TimeCode.Empty.ToDateTime().Date)
                                            {
                                                // CurrentElemIndexInPlaylist already points at the
                                                // chosen lock here, so this compares the chosen
                                                // lock's time with the candidate's.
                                                if (_AllElemOfPlaylist[CurrentElemIndexInPlaylist].StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds >= keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                {
                                                    if (LoopNotFinish == false && (CurrentTC.ToDateTime().TimeOfDay.TotalMilliseconds > keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds))
                                                    {
                                                        continue;
                                                    }

                                                    // The candidate replaces the chosen lock only when
                                                    // it starts strictly earlier than StartModeDate.
                                                    if (StartModeDate.ToDateTime().TimeOfDay.TotalMilliseconds > keyvalue.Value.StartModeTime.Value.ToDateTime().TimeOfDay.TotalMilliseconds)
                                                    {
                                                        CurrentElemIndexInPlaylist = keyvalue.Key;
                                                        CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                        CurrentSDTIDate.SetDate(SDTIDate);
                                                        StartModeDate = CurrentSDTIDate;


                                                        LoopNotFinish = false;
                                                        hasolatedElem = false;
                                                    }

                                                }


                                            }
                                            else
                                            {
                                                // Same earliest-start replacement for dated locks,
                                                // comparing full timecodes.
                                                if (_AllElemOfPlaylist[CurrentElemIndexInPlaylist].StartModeTime.Value >= keyvalue.Value.StartModeTime.Value)
                                                {
                                                    if (LoopNotFinish == false && CurrentTC > keyvalue.Value.StartModeTime.Value)
                                                    {
                                                        continue;
                                                    }

                                                    if (StartModeDate > keyvalue.Value.StartModeTime.Value)
                                                    {

                                                        CurrentElemIndexInPlaylist = keyvalue.Key;
                                                        CurrentSDTIDate = (TimeCode)keyvalue.Value.StartModeTime.Value.Clone();
                                                        StartModeDate = CurrentSDTIDate;

                                                        LoopNotFinish = false;
                                                        hasolatedElem = false;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Open-ended timing with no lock to resume from means nothing further
                            // can be timed.
                            if (NextElemeInPlaylistFind == false)
                            {
                                // With no lock chosen in this pass, open-ended timing can never
                                // recover, so the calculation is flagged finished.
                                if (LoopNotFinish == true)
                                {
                                    FinishCalculation = true;
                                }
                            }

                            // change de boucle
                            bool forcechangeloop = false;
                            // le next elem est un element de boucle
                            if (NextElemeInPlaylistFind == false)
                            {
                                // At the last element of a loop, the walk either jumps to the
                                // preview element, or goes back to the loop start while runs
                                // remain. CurrentLoopToExecute counts the remaining repeats:
                                // NbRunLoop 3 gives 2 jumps back.
                                if (CurrentPlaylistElem.IDLoop.Value > 0)
                                {
                                    // Loop handling only acts at the last element of a loop, and
                                    // only when no lock has redirected the walk.
                                    if (CurrentPlaylistElem.IsLastElemOfLoop.Value == true)
                                    {
                                        // When the on-air element closes a loop that the preview
                                        // element is not in, the walk jumps to the preview element
                                        // instead of repeating the loop.
                                        if (_InfoPlayers.SpeedN.Value == 0 && ((PlaylistElem)CurrentPlaylistElem).PlaylistElemNum.Value == _InfoPlayers.idElem.Value && ((PlaylistElem)_AllElemOfPlaylist[gTest]).IDLoop.Value != ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value)
                                        {
                                            CurrentElemIndexInPlaylist = gTest;
                                            already_visit_FirstElemOnAir = true;
                                        }
                                        else if (((PlaylistElem)CurrentPlaylistElem).PlaylistElemNum.Value == _InfoPlayers.idElem.Value && ((PlaylistElem)_AllElemOfPlaylist[gTest]).IDLoop.Value != ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value)
                                        {
                                            CurrentElemIndexInPlaylist = gTest;
                                            already_visit_FirstElemOnAir = true;
                                        }
                                        else
                                        {

                                            // This is a repeat of the loop already being unrolled,
                                            // so one pending repeat is consumed.
                                            if (iCurrentIdLoop == ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value)
                                            {
                                                // In Interface mode, a loop with NbRunLoop at
                                                // UInt16.MaxValue and no locked element is not
                                                // unrolled; the calculation ends there.
                                                if (_CalculateOnAirTimeType == CalculateOnAirTimeType.Interface && ((PlaylistElem)CurrentPlaylistElem).NbRunLoop.Value == UInt16.MaxValue && (ListElemLocked.Count == 0))
                                                {
                                                    FinishCalculation = true;
                                                }
                                                CurrentLoopToExecute--;


                                            }
                                            else if (_InfoPlayers.InternalLoopidOnAir.Value == ((PlaylistElem)CurrentPlaylistElem).IDLoop)
                                            {
                                                // For the loop currently on air, the player's
                                                // remaining run count is used instead of NbRunLoop,
                                                // and it is stored on the element.
                                                CurrentLoopToExecute = (int)_InfoPlayers.InternalLoopNbRunOnAir.Value - 1;

                                                CurrentPlaylistElem.NbRunLoopToExecuted.Value = (ushort)_InfoPlayers.InternalLoopNbRunOnAir.Value;

                                            }
                                            else
                                            {
                                                // NbRunLoop 1 gives 0 and NbRunLoop 0 gives -1.
                                                // Neither is above zero, so the loop is not repeated
                                                // and the current loop id is reset.
                                                CurrentLoopToExecute = (ushort)((PlaylistElem)CurrentPlaylistElem).NbRunLoop - 1;


                                            }
                                            if (CurrentLoopToExecute > 0)
                                            {
                                                // First arrival at this loop's end: the walk jumps
                                                // to its first element and records the loop as both
                                                // current and previous.
                                                if (iPreviousIdLoop != ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value)
                                                {
                                                    if (ListStartEndLoop.ContainsKey(((PlaylistElem)CurrentPlaylistElem).IDLoop.Value))
                                                    {
                                                        CurrentElemIndexInPlaylist = ListStartEndLoop[((PlaylistElem)CurrentPlaylistElem).IDLoop.Value];
                                                        iCurrentIdLoop = ((PlaylistElem)CurrentPlaylistElem).IDLoop.Value;
                                                        iPreviousIdLoop = iCurrentIdLoop;
                                                        forcechangeloop = true;
                                                    }
                                                }
                                                else if (iCurrentIdLoop == 0)
                                                {
                                                    // This path assumes the loop id is in ListEndLoop,
                                                    // and uses the filtered index just after its last
                                                    // element.
                                                    CurrentElemIndexInPlaylist = ListEndLoop[((PlaylistElem)CurrentPlaylistElem).IDLoop.Value] + 1;

                                                }
                                                else
                                                {
                                                    // A further repeat of the current loop goes back to
                                                    // its first element without changing the loop ids.
                                                    CurrentElemIndexInPlaylist = ListStartEndLoop[((PlaylistElem)CurrentPlaylistElem).IDLoop.Value];

                                                }
                                            }
                                            else
                                            {
                                                // With no repeats left the current loop id is
                                                // cleared, and the walk continues past the loop.
                                                iCurrentIdLoop = 0;
                                            }

                                        }

                                    }
                                }
                                else
                                {
                                    // Leaving loop elements resets the previous loop id, so a
                                    // later loop, or the same loop met again, starts its repeats
                                    // from the beginning.
                                    iPreviousIdLoop = UInt32.MaxValue;
                                }
                            }

                            // change de currentplaylist
                            if (NextElemeInPlaylistFind == false || NextElemeInPlaylistisTrue == false)
                            {
                                if (forcechangeloop == false)
                                {
                                    // Whole-playlist looping wraps to index 0 only once (nbrepet).
                                    // IsCurrentIndexFirstLoopCalculate then lets Interface mode
                                    // stop on reaching the anchor again.
                                    if (CurrentElemIndexInPlaylist == _AllElemOfPlaylist.Count && ((bool)_InfoPlayers.LoopPlaylist && nbrepet == 0))
                                    {
                                        CurrentElemIndexInPlaylist = 0;
                                        IsCurrentIndexFirstLoopCalculate = true;
                                        nbrepet = 1;
                                    }
                                }

                            }


                            // The next element starts where this one ends. That end is empty when
                            // the timing was open-ended.
                            CurrentTC = (TimeCode)CurrentSDTIDate.Clone();
                        }
                        // This is the last-resort exit. Loop jumps and locked-element jumps move
                        // the index backwards, so the while condition alone is not shown to end;
                        // after 10000 passes the calculation is forced to finish and a critical
                        // line is logged.
                        if (nbElem >= 10000)
                        {
                            FinishCalculation = true;
                            Log.CLog.Log.AddCritical(m_LogType, "CalulcateOnAirTime - Exit Condition not run (10000 loop in While)");
                            break;
                        }
                        // Counted on every pass, before the anchor as well as after it, so long
                        // stretches of skipped elements also count toward the guard.
                        ++nbElem;
                    } // While
                }
            catch (Exception e)
            {
                // The exception is logged and the method returns normally. Elements already walked
                // keep the times written to them, and elements cleared in the first pass but not
                // yet reached keep empty times.
                Log.CLog.Log.AddException(m_LogType, e);

            }
        }
    }

}
