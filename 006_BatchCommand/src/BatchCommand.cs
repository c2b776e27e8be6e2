/*
 * Collects playout and recording commands and sends them as one batch on a background thread.
 * Callers fill a BatchCommand with BatchCommandItem objects. SendBatch takes a snapshot of the
 * pending list under its lock, clears the list, and starts a new thread that runs DoSendBatch on
 * the snapshot. That thread sorts the items by weight and machine, and BatchList.GroupCommand
 * merges same-weight commands for one machine by ORing their masks. GroupCommand also stamps runs
 * of same-weight commands that stay separate with one shared time value, and each item's Send then
 * calls the timestamped or plain command on CAVSP and logs the result. Most methods catch and log
 * exceptions instead of throwing them.
 */
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using TorvoLinReturnCode;
using IpdDataObject;
using System.Threading;
using StatusPollingII;

namespace BatchCommand
{
    /// <summary>
    /// Entry point for callers: it buffers commands between SendBatch calls and owns the CAVSP
    /// instance every sent item uses. Each SendBatch call starts its own thread, so two batches
    /// sent in quick succession can be transmitted concurrently.
    /// </summary>
    public class BatchCommand
    {
        #region Data members

        /// <summary>
        /// Pending items since the last SendBatch or ResetCommands. ResetCommands, AddCommand and
        /// SendBatch lock this object itself; it is created once in the constructor and never
        /// replaced, so it can serve as the lock.
        /// </summary>
        private BatchList m_BatchCommandItemList = null;

        /// <summary>
        /// Stored without a null check and passed unchanged to each item's Send on the sending
        /// thread.
        /// </summary>
        private CAVSP.CAVSP m_Avsp = null;

        private int m_LogType = 118;

        #endregion Data members

        #region constructor                         ---------------------------------------

        /// <summary>
        /// The list is created here, so it exists before any public method locks on it.
        /// </summary>
        public BatchCommand(CAVSP.CAVSP _Avsp)
        {
            try
            {
                m_Avsp = _Avsp;
                m_BatchCommandItemList = new BatchList();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion constructor

        #region Public methodes                     ---------------------------------------

        /// <summary>
        /// Drops everything queued so far without sending it. Batches already handed to a sending
        /// thread are unaffected, because they work on their own copy of the list.
        /// </summary>
        public void ResetCommands()
        {
            try
            {
                lock (m_BatchCommandItemList)
                {
                    m_BatchCommandItemList.Clear();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// There is no null or duplicate check. Two equal commands stay as separate entries and may
        /// later be merged or stamped by GroupCommand like any other pair.
        /// </summary>
        public void AddCommand(BatchCommandItem _BatchCommandItem)
        {
            try
            {
                lock (m_BatchCommandItemList)
                {
                    m_BatchCommandItemList.Add(_BatchCommandItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A null list is ignored. Each item takes the lock separately through AddCommand, so a
        /// SendBatch running on another thread at the same time can send the first part of the
        /// range and leave the rest for the next batch.
        /// </summary>
        public void AddCommandRange(List<BatchCommandItem> _BatchCommandItems)
        {
            try
            {
                if (_BatchCommandItems != null)
                {
                    foreach (BatchCommandItem BatchCommandItemToAdd in _BatchCommandItems)
                    {
                        AddCommand(BatchCommandItemToAdd);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same as SendBatch(false): timestamps are allowed whenever GroupCommand decides they are
        /// needed.
        /// </summary>
        public void SendBatch()
        {
            try
            {
                SendBatch(false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                m_BatchCommandItemList.Clear();
            }
        }

        /// <summary>
        /// Returns as soon as the sending thread is started. The commands are sorted, merged and
        /// sent later on that thread, so callers see no per-command result here. Passing true still
        /// lets commands be sorted and merged but keeps GroupCommand from adding timestamps.
        /// </summary>
        public void SendBatch(bool _DisableTimeStamp)
        {
            try
            {
                BatchList SnapBatch;
                lock (m_BatchCommandItemList)
                {
                    // The clone gives the thread its own list, so later AddCommand calls and the
                    // Clear below do not touch what is being sent. The copy is shallow: the item
                    // objects are shared, so merging and stamping on the thread change the very
                    // instances the caller added.
                    SnapBatch = m_BatchCommandItemList.Clone();
                    // The second Thread argument is the maximum stack size in bytes. The list and
                    // the flag travel together in one BatchThreadObject because
                    // ParameterizedThreadStart accepts a single object.
                    new Thread(new ParameterizedThreadStart(this.DoSendBatch), 10240).Start(new BatchThreadObject(SnapBatch, _DisableTimeStamp));
                    // Clearing inside the same lock as the snapshot means no AddCommand can slip
                    // in between and be lost or sent twice.
                    m_BatchCommandItemList.Clear();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                m_BatchCommandItemList.Clear();
            }
        }

        #endregion Public methodes

        #region Private methodes                    ---------------------------------------
        /// <summary>
        /// Sort,add timestamp and send the BatchCommands.
        /// </summary>
        private void DoSendBatch(object _BatchThreadObject)
        {
            try
            {
                // Unpacks the snapshot and the flag from the object passed by SendBatch. Any other
                // argument type would throw InvalidCastException, which is then logged.
                BatchList _BatchList = ((BatchThreadObject)_BatchThreadObject).BatchListValue;
                bool _DisableTimeStamp = ((BatchThreadObject)_BatchThreadObject).DisableTimeStamp;
                // With zero or one item, sorting, merging and timestamping are skipped, and a
                // single item is sent as it is.
                if (_BatchList.Count > 1)
                {
                    // Uses BatchCommandItem.CompareTo, which orders by CommandWeight, then by
                    // machine ID. List.Sort is not stable, so items with the same weight and
                    // machine may go out in a different order than they were added. GroupCommand
                    // relies on this order, because it only compares neighbours.
                    _BatchList.Sort();
                    // Time code that the timestamps are based on. When it is null, the batch is
                    // still sent in sorted order but with no merging and no timestamps.
                    TimeCode _TimeStampIn = StatusPollingClient.GetLTCCalculated(0);
                    // Cannot calculate TimeStampIn
                    if (_TimeStampIn != null)
                    {
                        _BatchList.GroupCommand(_TimeStampIn, _DisableTimeStamp);
                    }
                }
                // Items go out one at a time in list order, after merges have removed entries.
                // Each Send catches its own exceptions, so one failing command does not stop the
                // rest.
                foreach (BatchCommandItem ItemToSend in _BatchList)
                {
                    // Thread.Sleep takes milliseconds. The base constructor sets both group flags
                    // to true and both waits to 0. Unless an item changes them, no pause occurs,
                    // and any wait that is set applies around that single item.
                    if (ItemToSend.m_FirstElemOfGroup && ItemToSend.m_WaitBefore != 0)
                    {
                        Thread.Sleep(ItemToSend.m_WaitBefore);
                    }
                    ItemToSend.Send(m_Avsp);
                    if (ItemToSend.m_LastElemOfGroup && ItemToSend.m_WaitAfter != 0)
                    {
                        Thread.Sleep(ItemToSend.m_WaitAfter);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Private methodes
    }

    /// <summary>
    /// Sorted list of BatchCommandItem
    /// </summary>
    internal class BatchList : List<BatchCommandItem>
    {
        #region Data members

        /// <summary>
        /// Last timestamp value issued. It is static, so it is shared by every BatchList, including
        /// lists on concurrent sending threads of different BatchCommand objects. It is read and
        /// written only inside m_lockTimestamp and starts at 0 for the process.
        /// </summary>
        private static UInt32 m_LastTimeStamp = 0;
        private static object m_lockTimestamp = new object();
        private int m_LogType = 118;

        #endregion Data members

        #region Internal methodes                   ---------------------------------------

        /// <summary>
        /// Compress list and add TimeStamp
        /// </summary>
        internal void GroupCommand(TimeCode _TcIn, bool disableTimeStamp)
        {
            try
            {
                int ItemIndex, Size;
                // Set only when two neighbours have the same weight, the first may be grouped, and
                // the two could not be merged. Timestamps are added only then, so a list whose
                // equal-weight neighbours were all merged, or all flagged not groupable, gets
                // none.
                bool NeedTimeStamp = false;

                //
                // GROUP SEQUENCE
                //
                for (ItemIndex = 0; ItemIndex < this.Count; ItemIndex++)
                {
                    bool FromeSameGroup = false;
                    // The last item has no neighbour to compare with.
                    if ((ItemIndex + 1) >= this.Count)
                    {
                        break;           // Cannot anymore compare this Item to the next one like no more item available...
                    }
                    // Only the current item's m_CanBeGrouped is checked. Because the list is
                    // sorted, equal weights are adjacent, and within one weight the machine IDs
                    // ascend. Example: a BatchCommandPlay followed by a BatchCommandSetAsRunLog on
                    // the same machine share the Play weight. CanMergeWith returns false for the
                    // non-Play neighbour, so NeedTimeStamp is set.
                    if (this[ItemIndex].m_Weight == this[ItemIndex + 1].m_Weight && this[ItemIndex].m_CanBeGrouped)
                    {
                        // same player... no need to use timestamp but do not affect other players
                        if (this[ItemIndex].m_CanBeGroupedOnSameXT && (this[ItemIndex].m_MachineID == this[ItemIndex + 1].m_MachineID) && this[ItemIndex].CanMergeWith(this[ItemIndex + 1]))
                        {
                            // The kept item keeps its own fields and gains the next item's mask
                            // bits. Everything else on the next item (timestamp, waits, other
                            // arguments) is dropped with it below. Same-weight, same-machine items
                            // that are neither player nor recorder items are left unmerged and do
                            // not request a timestamp.
                            if (this[ItemIndex] is BatchCommandItemPlayer)
                            {
                                ((BatchCommandItemPlayer)this[ItemIndex]).m_MaskPlayer |= ((BatchCommandItemPlayer)this[ItemIndex + 1]).m_MaskPlayer;
                                FromeSameGroup = true;
                            }
                            else if (this[ItemIndex] is BatchCommandItemRecorder)
                            {
                                ((BatchCommandItemRecorder)this[ItemIndex]).m_MaskRecorder |= ((BatchCommandItemRecorder)this[ItemIndex + 1]).m_MaskRecorder;
                                FromeSameGroup = true;
                            }
                        }
                        else
                        {
                            // Same weight on a different machine, or on the same machine but
                            // flagged m_CanBeGroupedOnSameXT = false or with arguments that
                            // differ: the pair stays separate and must be synchronized by a
                            // shared timestamp instead.
                            NeedTimeStamp = true;
                        }
                    }
                    if (FromeSameGroup)
                    {
                        Size = this.Count;
                        this.RemoveAt(ItemIndex + 1);
                        // Stepping back re-examines the same item against its new neighbour, so a
                        // whole run collapses into one item. Example: three Play items on machine
                        // 5 with masks 0x01, 0x02 and 0x04 and the same speed. Index 0 merges to
                        // 0x03 and the second entry is removed; the loop then revisits index 0 and
                        // merges to 0x07, leaving one item.
                        if (Size != this.Count) ItemIndex--; // only if Remove Action works.
                    }
                }
                //
                // TIMESTAMP SEQUENCE
                //
                if (NeedTimeStamp && !disableTimeStamp)
                {
                    // Base value for every timestamp in this batch; each weight adds its own
                    // offset to it.
                    UInt32 _TCInIRQ = _TcIn.ToIRQ();
                    int TimeStampOffset = 0;
                    TimeStamp _TimeStamp = null;
                    // Add TimeStamps in commands
                    for (ItemIndex = 0; ItemIndex < this.Count; ItemIndex++)
                    {
                        // A timestamp is associated to this command and the next one is the same
                        // => We add the same timestamp to the next command
                        if ((ItemIndex + 1) < this.Count && this[ItemIndex].m_Weight == this[ItemIndex + 1].m_Weight)
                        {
                            // No timestamp associated to this element
                            if (this[ItemIndex].m_TimeStamp == null) 
                            {
                                _TimeStamp = null;
                                // The offset depends on the weight and the video format. An offset
                                // of 0 means that weight is not timestamped, so _TimeStamp stays
                                // null for this run.
                                TimeStampOffset = GetTimeStampOffset(this[ItemIndex].m_Weight, (byte)_TcIn.VideoFormat);
                                // If command to timestamp
                                if (TimeStampOffset != 0)
                                {
                                    if (_TimeStamp == null) 
                                        _TimeStamp = new TimeStamp();
                                    // Reset and FromByte fill this run's own object. _TimeStamp is
                                    // cleared at the start of every run, so values already
                                    // assigned to earlier runs are kept.
                                    _TimeStamp.Reset(true);
                                    // A uint plus an int is computed as long, so Convert.ToUInt32
                                    // throws OverflowException if the sum is negative or above
                                    // uint.MaxValue. The catch at the end of the method then ends
                                    // the whole pass and leaves the remaining runs unstamped.
                                    // Example: a base of 1000 with an offset of 10 gives 1010.
                                    UInt32 TimeValue = Convert.ToUInt32(_TCInIRQ + TimeStampOffset);

                                    lock (m_lockTimestamp)
                                    {
                                        // Keeps stamps from going backwards relative to a recent
                                        // batch, while ignoring a value far ahead. Example with
                                        // offset 10 and TimeValue 1010: if the last stamp was
                                        // 1012, then 1010 <= 1012 and 1030 > 1012, so 1013 is
                                        // used. If it was 1040, the test 1030 > 1040 fails and
                                        // 1010 is kept. If it was 1005, 1010 is already later and
                                        // is kept.
                                        if((TimeValue <= m_LastTimeStamp) && (TimeValue + 2*TimeStampOffset > m_LastTimeStamp))
                                        {
                                            TimeValue = m_LastTimeStamp + 1;
                                        }
                                        // Recorded even when unchanged, so the next run, in this
                                        // batch or another, compares against this value.
                                        m_LastTimeStamp = TimeValue; 
                                    }
                                    // The TimeStamp object is filled from the bytes that
                                    // UInt32ToByteArray produces for TimeValue.
                                    _TimeStamp.FromByte(RenlaNix.CConvert.Converter.UInt32ToByteArray(TimeValue));
                                    Log.CLog.Log.AddLog(m_LogType, DateTime.Now.ToLongTimeString() + " : new Timestamp calculated  for command " + this[ItemIndex].m_Weight.ToString() + " m_timestamp =  " + TimeValue.ToString("x"));
                                    // Only the first item of the run gets the stamp here; the
                                    // others receive the same object below.
                                    this[ItemIndex].m_TimeStamp = _TimeStamp;
                                }
                            }
                            // When the offset is 0, _TimeStamp is null, so no timestamp is passed
                            // on to the next item of this run.
                            if (_TimeStamp != null)
                            {
                                // Passes the stamp down the run. At the next index that item
                                // already has a stamp, so the block above is skipped, and
                                // _TimeStamp, still holding this object, goes on to the item after
                                // it. All items of a run therefore share one TimeStamp instance.
                                this[ItemIndex + 1].m_TimeStamp = _TimeStamp;
                            }
                        }
                    }  
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Get the timestamp offset for this command from IpCommandTimeStamp section        
        /// </summary>
        /// <param name="_CommandWeight">Weights of command grpahics server can handle</param>
        /// <param name="_VideoFormat">Internal Video format : PAL_25 or NTSC_30</param>
        private int GetTimeStampOffset(BatchCommandItem.CommandWeight _CommandWeight, byte _VideoFormat)
        {
            int RetVal;
            try
            {
                RetVal = 0;
                // Maps each weight to a timestamp-settings parameter read for the given video
                // format. SetLoopClip and SetLoop read the same parameter. SetNext, ClearNext,
                // StopPlay, SetBlackScreen and ResetInOut return 0, as do the weights without a
                // case (SetImgMode, SetIn, SetOut, PreloadTimeLine). GroupCommand never creates a
                // stamp for any of these.
                switch (_CommandWeight)
                {
                    case BatchCommandItem.CommandWeight.BatchCommandSetLimit:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(8, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandPreloadClip:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(5, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandPreloadClipByTc:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(6, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandPreloadPlaylist:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(12, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandLive:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(2, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandSetNext:
                        RetVal = 0;
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandClearNext:
                        RetVal = 0;
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandPlay:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(4, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandChain:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(0, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandStopPlay:
                        RetVal = 0;
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandStep:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(10, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandJump:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(1, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandTake:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(13, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandSetLoopClip:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(3, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandSetLoop:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(3, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandSyncFrom:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(7, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandNext:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(14, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandSkip:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(15, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandStartRec:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(9, _VideoFormat); // in field
                        break;
                    case BatchCommandItem.CommandWeight.BatchCommandStopRec:
                        RetVal = (int)Settings.CVDR_Settings.VDR_Settings.TimeStampCommandSettings.GetParameter(11, _VideoFormat); // in field
                        break;
					case BatchCommandItem.CommandWeight.BatchCommandSetBlackScreen:
						RetVal = 0;
						break;
                    case BatchCommandItem.CommandWeight.BatchCommandResetInOut:
                        RetVal = 0;
                        break;
                    default:
                        RetVal = 0;
                        break;
                }
                // The global offset is added only to positive values, so a setting of 0 keeps a
                // weight unstamped. A negative setting is returned unchanged and still counts as
                // nonzero for GroupCommand.
                if(RetVal > 0)
                    RetVal += CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.TimeStampCommandOffsetInField;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // A failure reading the settings disables the timestamp for that run instead of
                // aborting the batch.
                RetVal = 0;
            }
            return RetVal;
        }

        #endregion Internal methodes

        #region Public methodes                     ---------------------------------------

        /// <summary>
        /// Copies references into a new list; the items themselves are not duplicated. On failure
        /// the exception is logged and RetVal is returned as it stands.
        /// </summary>
        internal BatchList Clone()
        {
            BatchList RetVal = null;
            try
            {
                RetVal = new BatchList();
                RetVal.AddRange(this.ToArray());
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return RetVal;
        }
        #endregion Public methodes
    }

    /// <summary>
    /// Carries the snapshot and the timestamp switch to DoSendBatch through the single object
    /// argument of ParameterizedThreadStart.
    /// </summary>
    internal class BatchThreadObject
    {
        #region Data members                        ---------------------------------------

        public BatchList BatchListValue;
        public bool DisableTimeStamp;

        #endregion Data members

        #region Constructors                        ---------------------------------------

        public BatchThreadObject(BatchList _BatchListValue, bool _DisableTimeStamp)
        {
            BatchListValue = _BatchListValue;
            DisableTimeStamp = _DisableTimeStamp;
        }

        #endregion Constructors
    }

    /// <summary>
    /// Base of every batch command. Subclasses set m_Weight in their constructor and implement
    /// Send. The weight and machine ID decide sorting, and the mask in the player and recorder
    /// subclasses is what merging combines.
    /// </summary>
    public abstract class BatchCommandItem : IComparable<BatchCommandItem>
    {
        #region Data members                        ---------------------------------------

        /// <summary>
        /// Second sort key and part of the merge test: only items for the same machine can be
        /// merged.
        /// </summary>
        internal uint m_MachineID;
        internal byte m_ApplicationID;
        /// <summary>
        /// Null unless GroupCommand or other internal code sets it. When it is set, Send uses the
        /// timestamped overload. One instance can be shared by several items of a run.
        /// </summary>
        internal TimeStamp m_TimeStamp;
        internal CommandWeight m_Weight;
        /// <summary>
        /// Milliseconds to sleep in DoSendBatch before and after this item's Send. Each wait
        /// applies only when the matching group flag is set, and 0 means no pause.
        /// </summary>
        internal int m_WaitBefore;
        internal int m_WaitAfter;
        internal bool m_FirstElemOfGroup;
        internal bool m_LastElemOfGroup;

        internal int m_LogType = 118;

        /// <summary>
        /// When false, this item never merges with its successor and never requests timestamps. It
        /// can still receive a timestamp in a run when another pair triggered stamping.
        /// </summary>
        internal bool m_CanBeGrouped;
        /// Do not group these Batch Command Item with any other even with the same weight on the same XT
        internal bool m_CanBeGroupedOnSameXT = true;

        #endregion Data members

        #region Constructor                         ---------------------------------------

        /// <summary>
        /// Defaults are groupable, no waits and both group flags true, so every item starts as its
        /// own one-item group. Subclass constructors then set m_Weight, which otherwise stays at
        /// the enum's 0 value, BatchCommandSetBlackScreen.
        /// </summary>
        protected BatchCommandItem(uint _MachineID)
        {
            try
            {
                m_MachineID = _MachineID;
                m_ApplicationID = 0x01;
                m_CanBeGrouped = true;
                m_WaitBefore = 0;
                m_WaitAfter = 0;
                m_FirstElemOfGroup = true;
                m_LastElemOfGroup = true;
                m_CanBeGrouped = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Enum                                ---------------------------------------

        /// <summary>
        /// Declaration order is send order, because the sort puts lower values first. A sorted
        /// batch issues SetBlackScreen items before SetImgMode, and so on down to ResetInOut.
        /// Inserting or reordering members changes the order in which commands reach the machines.
        /// </summary>
        internal enum CommandWeight
        {
            BatchCommandSetBlackScreen = 0,
            BatchCommandSetImgMode,
            BatchCommandSetIn,
            BatchCommandSetOut,
            BatchCommandSetLimit,
            BatchCommandPreloadClip,
            BatchCommandPreloadClipByTc,
            BatchCommandPreloadPlaylist,
            BatchCommandPreloadTimeLine,
            BatchCommandLive,
            BatchCommandSetNext,
            BatchCommandClearNext,
            BatchCommandPlay,
            BatchCommandChain,
            BatchCommandStopPlay,
            BatchCommandStep,
            BatchCommandJump,
            BatchCommandTake,
            BatchCommandSetLoopClip,
            BatchCommandSetLoop,
            BatchCommandSyncFrom,
            BatchCommandNext,
            BatchCommandSkip,
            BatchCommandStartRec,
            BatchCommandStopRec,
            BatchCommandResetInOut
        }

        #endregion Enum

        #region IComparable methodes                ---------------------------------------

        /// <summary>
        /// Orders by weight, then by machine ID. Items equal in both compare as 0 regardless of
        /// type or mask, which places them side by side for merging.
        /// </summary>
        public int CompareTo(BatchCommandItem other)
        {
            try
            {
                if (this.m_Weight < other.m_Weight) 
                    return -1;
                else if (this.m_Weight == other.m_Weight)
                {
                    if (this.m_MachineID < other.m_MachineID) 
                        return -1;
                    else if (this.m_MachineID == other.m_MachineID) 
                        return 0;
                    else return 1;
                }
                return 1;       
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // On an exception the two items are reported as equal, so the sort continues
                // instead of failing.
                return 0;
            }
        }
        #endregion IComparable methodes

        #region Public methodes                     ---------------------------------------

        /// <summary>
        /// Implementations send the command on _Avsp and log the outcome instead of returning it.
        /// </summary>
        public abstract void Send(CAVSP.CAVSP _Avsp);

        /// Whether the next item of the same weight on the same XT can be merged into this one
        internal virtual bool CanMergeWith(BatchCommandItem _Next)
        {
            // Base rule: any two items that reach this test may be merged. BatchCommandPlay
            // narrows it.
            return true;
        }
        #endregion Public methodes
    }

    /// <summary>
    /// Player-side command for one machine, addressed by the bits of m_MaskPlayer.
    /// </summary>
    public abstract class BatchCommandItemPlayer : BatchCommandItem
    {
        #region Data members                        ---------------------------------------

        /// <summary>
        /// Bit mask. Merging ORs a neighbour's bits into it, so one command covers the players of
        /// all merged items.
        /// </summary>
        internal byte m_MaskPlayer;

        #endregion Data members

        #region Constructor                         ---------------------------------------

        protected BatchCommandItemPlayer(uint _MachineID, byte _MaskPlayer) : base(_MachineID)
        {
            m_MaskPlayer = _MaskPlayer;
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public abstract override void Send(CAVSP.CAVSP _Avsp);

        #endregion Public methodes
    }



    /// <summary>
    /// Never merged, because m_CanBeGrouped is false. Its weight has no timestamp offset, so
    /// GroupCommand creates no stamp for it.
    /// </summary>
    public class BatchCommandClearNext : BatchCommandItemPlayer
    {
        #region Constructor                         ---------------------------------------

        public BatchCommandClearNext(uint _MachineID, byte _MaskPlayer) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandClearNext;
                m_CanBeGrouped = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        /// <summary>
        /// Every Send here follows the same pattern. The timestamped overload is used when
        /// m_TimeStamp is set, the return code is compared with OK, and the returned CommandId is
        /// not used.
        /// </summary>
        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

                if (m_TimeStamp == null)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.ClearNextClip((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.ClearNextClip((uint)m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, out CommandId);
                }

                // A failed code is logged as an error and not retried; DoSendBatch moves on to the
                // next item either way.
                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command ClearNext on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString());
                }
                else
                {
                    // The success log sits in its own try, so a logging failure is recorded
                    // separately from a send failure.
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command ClearNext on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }         
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Public methodes
    }

    /// <summary>
    /// Recorder-side counterpart of BatchCommandItemPlayer, with a 16-bit mask that merging ORs in
    /// the same way.
    /// </summary>
    public abstract class BatchCommandItemRecorder : BatchCommandItem
    {
        #region Data members                        ---------------------------------------

        internal ushort m_MaskRecorder;

        #endregion Data members

        #region Constructor                         ---------------------------------------

        protected BatchCommandItemRecorder(uint _MachineID, ushort _MaskRecorder) : base(_MachineID)
        {
            m_MaskRecorder = _MaskRecorder;
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public abstract override void Send(CAVSP.CAVSP _Avsp);
        #endregion Public methodes
    }
    /// <summary>
    /// Live command for one machine, carrying an IDLSMEx and a field count. It is never merged. It
    /// can still be stamped when two or more Live items sit in a batch that needs timestamps and
    /// the Live offset is nonzero.
    /// </summary>
    public class BatchCommandLive : BatchCommandItemPlayer
    {
        #region Data members                        ---------------------------------------

        private IDLSMEx m_IdTrain;
        private uint m_NbrField;
        #endregion Data members

        #region Constructor                         ---------------------------------------

        /// <summary>
        /// Shorthand that passes a field count of 0.
        /// </summary>
        public BatchCommandLive(uint _MachineID, byte _MaskPlayer, IDLSMEx _IdTrain) : this(_MachineID, _MaskPlayer, _IdTrain, 0)
        {
        }

        public BatchCommandLive(uint _MachineID, byte _MaskPlayer, IDLSMEx _IdTrain, uint _NbrField) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandLive;
                // Not groupable, so Live items never request timestamps themselves.
                m_CanBeGrouped = false;
                m_IdTrain = _IdTrain;
                m_NbrField = _NbrField;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

                if (m_TimeStamp == null)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.Live((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, m_IdTrain, m_NbrField, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.Live((uint)m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_IdTrain, m_NbrField, out CommandId);
                }

                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command Live on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString() + " - IdTrain : " + m_IdTrain.ToString() + " - NbrField : " + m_NbrField.ToString());
                }
                else
                {
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command Live on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " - IdTrain : " + m_IdTrain.ToString() + " - NbrField : " + m_NbrField.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Public methodes
    }
    /// <summary>
    /// Uses the SetIn weight, which GetTimeStampOffset maps to 0, so GroupCommand never creates a
    /// stamp for it.
    /// </summary>
    public class BatchCommandMarkIn : BatchCommandItemPlayer
    {
        #region Constructor                         ---------------------------------------

        public BatchCommandMarkIn(uint _MachineID, byte _MaskPlayer) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandSetIn;
                m_CanBeGrouped = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

                if (m_TimeStamp == null)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.MarkIn((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.MarkIn((uint)m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, out CommandId);
                }

                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command MarkIn on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString());
                }
                else
                {
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command MarkIn on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion Public methodes
    }
    /// <summary>
    /// Uses the SetOut weight, which also maps to offset 0, so GroupCommand never creates a stamp
    /// for it.
    /// </summary>
    public class BatchCommandMarkOut : BatchCommandItemPlayer
    {
        #region Constructor                         ---------------------------------------

        public BatchCommandMarkOut(uint _MachineID, byte _MaskPlayer) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandSetOut;
                m_CanBeGrouped = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

                if (m_TimeStamp == null)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.MarkOut((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.MarkOut((uint)m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, out CommandId);
                }

                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command MarkOut on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString());
                }
                else
                {
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command MarkOut on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Public methodes
    }
    /// <summary>
    /// Among the commands defined here, the only one that keeps m_CanBeGrouped true. Play items for
    /// one machine with equal speed and priority become a single command.
    /// </summary>
    public class BatchCommandPlay : BatchCommandItemPlayer
    {
        #region Data members                        ---------------------------------------

        private short m_SpeedN;
        private ushort m_SpeedD;
        private bool m_HiPriority;

        #endregion Data members

        #region Constructor                         ---------------------------------------

        public BatchCommandPlay(uint _MachineID, byte _MaskPlayer, short _SpeedN, ushort _SpeedD, bool _HiPriority) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                m_Weight = CommandWeight.BatchCommandPlay;
                m_SpeedN = _SpeedN;
                m_SpeedD = _SpeedD;
                m_HiPriority = _HiPriority;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        /// Only a Play of the same speed and priority is merged: the merged command has one speed
        internal override bool CanMergeWith(BatchCommandItem _Next)
        {
            // Example: two Play items at 1/1 with the same priority merge. One at 1/1 and one at
            // 2/1 on the same machine stay separate and set NeedTimeStamp, so they receive a
            // shared timestamp instead.
            BatchCommandPlay next = _Next as BatchCommandPlay;
            return next != null && next.m_SpeedN == m_SpeedN && next.m_SpeedD == m_SpeedD && next.m_HiPriority == m_HiPriority;
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

                if (m_TimeStamp == null)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.Play((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, m_SpeedN, m_SpeedD, m_HiPriority, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.Play((uint)m_MachineID, m_ApplicationID, m_TimeStamp, m_MaskPlayer, m_SpeedN, m_SpeedD, m_HiPriority, out CommandId);
                }

                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command Play on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString() + " - Speed : " + this.m_SpeedN.ToString() + "/" + this.m_SpeedD.ToString() + " - HiPriority : " + this.m_HiPriority.ToString());
                }
                else
                {
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command Play on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " - Speed : " + this.m_SpeedN.ToString() + "/" + this.m_SpeedD.ToString() + " - HiPriority : " + this.m_HiPriority.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Public methodes
    }
    public class BatchCommandSetAsRunLog : BatchCommandItemPlayer
    {
        #region Data members                        ---------------------------------------

        private bool m_Active;

        #endregion Data members

        #region Constructor                         ---------------------------------------

        public BatchCommandSetAsRunLog(uint _MachineID, byte _MaskPlayer, bool _Active) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                // This uses the Play weight, so it sorts among Play items and can get the Play
                // timestamp, but it is never merged. Its own Send ignores m_TimeStamp.
                m_Weight = CommandWeight.BatchCommandPlay;
                m_CanBeGrouped = false;
                // True selects SetStartAsRunLog when sending, false selects SetStopAsRunLog.
                m_Active = _Active;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Constructor

        #region Public methodes                     ---------------------------------------

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                UInt32 CommandId;
                TorvoLinReturnDefinition.TorvoLinCode ReturnCode;

             	// The log messages below do not record whether start or stop was sent.
             	if (m_Active)
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.SetStartAsRunLog((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, out CommandId);
                }
                else
                {
                    ReturnCode = _Avsp.MulticamPlayCommand.SetStopAsRunLog((uint)m_MachineID, m_ApplicationID, m_MaskPlayer, out CommandId);
                }

                if (ReturnCode != TorvoLinReturnCode.General.Default.OK)
                {
                    Log.CLog.Log.AddError(m_LogType, "Could not send command SetAsRunLog on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString() + " because " + ReturnCode.ToString());
                }
                else
                {
                    try
                    {
                        Log.CLog.Log.AddLog(m_LogType, "Send command SetAsRunLog on " + this.m_MachineID.ToString() + " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Public methodes
    }
}
