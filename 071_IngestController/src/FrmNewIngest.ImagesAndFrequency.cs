/*
 * Supplies the nested pieces of the new-ingest form: integer image codes for the left and right
 * sides, the clip frequency kinds, a SetValue routine that fills a NewIngestObject from an
 * existing CBlock, and the delegate type used to hand an IngestArg to a handler. SetValue reads
 * the block's asset and asset item and picks one-shot, daily repeat or repeat-every timing. It
 * then copies category, name, status, profile, keywords, tape and, for a move, identifiers. It
 * ends by loading metadata profile and values into a controller it creates on first use, and logs
 * rather than rethrows any exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
    
using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using LorviDor;
using IpdUtilities;
using IpdInterfaces;
using IpdContextMenu;
using IpdDataObject;
using IpdDataGridControl;


using ThirdPartyMetadataManager;
using MetadataUI;
using MetadataII;

using LoggingManager;
using BinManager;

using IngestObject;
using IngestEngine;
using CAVSP;

using StatusPollingII;
using ChannelManager;

using ComponentManager;





using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    public partial class FrmNewIngest : IpdForm, IKeywordListener
    {
        #region Subclasses
        /// <summary>
        /// Left image codes run from 0 to 10, with -1 meaning no image; RightImages starts at 11,
        /// so the two sets never share a value.
        /// </summary>
        public struct LeftImages
        {
            public const int None = -1;
            public const int Recorder = 0;
            public const int Recording = 1;
            public const int IdleRecording = 2;
            public const int IdleRecord = 3;
			public const int encoder_offline = 4;
            public const int encoder_busy = 5;
            public const int encoder_online = 6;
            public const int encoder_recording = 7;
			public const int streams_offline = 8;	
			public const int streams_online = 9;
			public const int streams_recording = 10;	
        }

        public struct RightImages
        {
            public const int None = -1;
            /// <summary>
            /// 11 follows the last left code, 10, which keeps right and left codes distinct.
            /// </summary>
            public const int OpenFile = 11;
        }
                
        /// <summary>
        /// Class NewIngestObject: Used to know user choice when it clicks on OK button
        /// </summary>
        public partial class NewIngestObject
        {
            #region Enums
            /// <summary>
            /// Define the occurence enumeration
            /// </summary>
            public enum ClipFrequencyEnum
            {
                /// <summary>
                /// The one shot Occurrence
                /// </summary>
                OneShot = 0,
                /// <summary>
                /// The repeat daily Occurrence
                /// </summary>
                Repeat = 1,
                /// <summary>
                /// The repeat every interval Occurrence
                /// </summary>
                RepeatEvery = 2,
            }
            #endregion
            #region Methods
            /// <summary>
            /// Copies the block's settings into this object's fields so they can be shown again.
            /// _move also copies the UmID and VarID identifiers. Fields not reached, because a
            /// branch was skipped or an exception was thrown, keep their earlier values.
            /// </summary>
            public void SetValue(CBlock _block, bool _move)
            {
                try
                {
                    TimeCode tod = StatusPollingClient.GetSDTIDate();
                    List<Clip> clipList;
                    Clip firstClip, lastClip, secondClip;
                    #region START, STOP, DURATION
                    //Gets all the Clip for the Group
                    if (!_block.IngestBlock.AssetItem.Value.GroupGuid.IsNull && _block.IngestBlock.AssetItem.Value.GroupType.Value != (byte)CIPRemoteConstants.GroupType.SELECTION  && m_ChangeAllGroup)
                    {
                        // Group timing is used only when the block belongs to a group that is not
                        // a selection and m_ChangeAllGroup is set; in every other case the block
                        // is read as a one-shot.
                        clipList = Controller.GetClipFromGroup(_block.IngestBlock.AssetItem.Value.GroupGuid.Value);
                        // A null or empty list sets no timing fields and leaves ClipFrequency as
                        // it was.
                        if (clipList != null && clipList.Count > 0)
                        {
                            firstClip = clipList[0];
                            lastClip = clipList[clipList.Count - 1];
                            secondClip = new Clip();
                            // With a single clip, secondClip becomes that same clip, so the start
                            // times below compare equal and the daily Repeat branch is taken.
                            if (clipList.Count > 1)
                            {
                                secondClip = clipList[1];
                            }
                            else
                            {
                                secondClip = lastClip;
                            }
                            //Group ToD missing allow group to have less of two clips
                            if (firstClip.TCInTOD.Value.Hour == secondClip.TCInTOD.Value.Hour
                                && firstClip.TCInTOD.Value.Minute == secondClip.TCInTOD.Value.Minute
                                && firstClip.TCInTOD.Value.Second == secondClip.TCInTOD.Value.Second)
                            {
                                // Equal hour, minute and second for the first two start times are
                                // read as a daily repeat, spanning from the first clip's date to
                                // the last clip's date. Start, stop and duration all come from the
                                // first clip alone.
                                RepeatStartDate = firstClip.TCInTOD.Value.ToDateTime().Date;
                                RepeatStopDate = lastClip.TCInTOD.Value.ToDateTime().Date;

                                RepeatStartTime = (TimeCode)firstClip.TCInTOD.Value.Clone();
                                RepeatStopTime = (TimeCode)firstClip.TCOutTOD.Value.Clone();
                                RepeatDuration = TimeCode.GetDuration(firstClip.TCOutTOD.Value, firstClip.TCInTOD.Value);
                                ClipFrequency = ClipFrequencyEnum.Repeat;
                            }
                            else
                            {
                                // Different start times are read as a repeat at a fixed interval.
                                // The window runs from the first clip's in point to the last
                                // clip's out point, each built from ToDateTime plus that
                                // timecode's hour and minute; seconds are not added.
                                RepeatEveryStartDateTime = firstClip.TCInTOD.Value.ToDateTime();
                                RepeatEveryStartDateTime = RepeatEveryStartDateTime.AddHours(firstClip.TCInTOD.Value.Hour);
                                RepeatEveryStartDateTime = RepeatEveryStartDateTime.AddMinutes(firstClip.TCInTOD.Value.Minute);
                                RepeatEveryStopDateTime = lastClip.TCOutTOD.Value.ToDateTime();
                                RepeatEveryStopDateTime = RepeatEveryStopDateTime.AddHours(lastClip.TCOutTOD.Value.Hour);
                                RepeatEveryStopDateTime = RepeatEveryStopDateTime.AddMinutes(lastClip.TCOutTOD.Value.Minute);

                                // The interval is the gap between the first two start times. For
                                // example, clips starting at 10:00:00 and 10:30:00 give 30
                                // minutes.
                                RepeatEveryEvery = TimeCode.GetDuration(secondClip.TCInTOD.Value, firstClip.TCInTOD.Value);
                                // Argument order here is out then in, the same as the daily
                                // branch and the one-shot branch.
                                RepeatEveryDuration = TimeCode.GetDuration(firstClip.TCOutTOD.Value, firstClip.TCInTOD.Value);
                                ClipFrequency = ClipFrequencyEnum.RepeatEvery;
                            }
                        }

                    }
                    else
                    {
                        // One-shot timing comes from the asset item's own in and out timecodes;
                        // here the duration is converted with ToIRQ, unlike in the group branches.
                        OneShotDate = _block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.ToDateTime();
                        OneShotStartTime = (TimeCode)_block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value.Clone();
                        OneShotStopTime = (TimeCode)_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value.Clone();
                        OneShotDuration = TimeCode.GetDuration(_block.IngestBlock.AssetItem.Value.AssetItemTodTCOut.Value, _block.IngestBlock.AssetItem.Value.AssetItemTodTCIn.Value).ToIRQ();
                        ClipFrequency = ClipFrequencyEnum.OneShot;

                    }
                    #endregion
                    #region CATEGORY
                    // A null category and the value -1 both end as -1, so -1 stands for no
                    // category.
                    if (!_block.IngestBlock.Asset.Value.Category.IsNull && _block.IngestBlock.Asset.Value.Category.Value != -1)
                    {

                        Category = _block.IngestBlock.Asset.Value.Category.Value;

                    }
                    else
                    {
                        Category = -1;

                    }
                    #endregion
                    #region NAME,PROTECTED-STATUS,INTEREST-LEVEL,FILLANDKEYTYPE
                    ClipName = (string)_block.IngestBlock.Asset.Value.Name;
                    // The stored status is narrowed to byte before the cast to the enum.
                    ProtectedStatus = (LsmClipProtectedStatus)(byte)_block.IngestBlock.AssetItem.Value.ProtectedStatus.Value;
                    FillAndKeyType = (FillAndKeyType)_block.IngestBlock.Asset.Value.FillAndKeyType;
                    InterestLevel = (byte)_block.IngestBlock.Asset.Value.InterestLevel;
                    #endregion
                    #region PROFILE
                    // ProfileID is only written for a non-null value other than -1; otherwise it
                    // keeps whatever value it had.
                    if (!_block.IngestBlock.Asset.Value.ProfileID.IsNull && _block.IngestBlock.Asset.Value.ProfileID != -1)
                    {
                        ProfileID = _block.IngestBlock.Asset.Value.ProfileID.Value;
                    }
                    #endregion
                    #region KEYWORDS
                    // Five slots map KWID1 to KWID5 onto indexes 0 to 4. Each slot starts as an
                    // empty string, so a null or -1 ID leaves that slot empty rather than null.
                    Keywords = new string[5];
                    int i = 0;
                    for (; i < Keywords.Length; i++)
                    {
                        Keywords[i] = string.Empty;
                    }
                    if (!_block.IngestBlock.Asset.Value.KWID1.IsNull)
                    {
                        if (_block.IngestBlock.Asset.Value.KWID1.Value != -1)
                        {
                            // Each valid ID is resolved to its text by a database load, one per
                            // keyword.
                            IpdDataObject.Keyword key = new IpdDataObject.Keyword();
                            key.ID.Value = _block.IngestBlock.Asset.Value.KWID1.Value;
                            key.LoadFromDB(false);
                            Keywords[0] = key.Value.Value;
                        }
                    }
                    if (!_block.IngestBlock.Asset.Value.KWID2.IsNull)
                    {
                        if (_block.IngestBlock.Asset.Value.KWID2.Value != -1)
                        {
                            IpdDataObject.Keyword key = new IpdDataObject.Keyword();
                            key.ID.Value = _block.IngestBlock.Asset.Value.KWID2.Value;
                            key.LoadFromDB(false);
                            Keywords[1] = key.Value.Value;
                        }
                    }
                    if (!_block.IngestBlock.Asset.Value.KWID3.IsNull)
                    {
                        if (_block.IngestBlock.Asset.Value.KWID3.Value != -1)
                        {
                            IpdDataObject.Keyword key = new IpdDataObject.Keyword();
                            key.ID.Value = _block.IngestBlock.Asset.Value.KWID3.Value;
                            key.LoadFromDB(false);
                            Keywords[2] = key.Value.Value;
                        }
                    }
                    if (!_block.IngestBlock.Asset.Value.KWID4.IsNull)
                    {
                        if (_block.IngestBlock.Asset.Value.KWID4.Value != -1)
                        {
                            IpdDataObject.Keyword key = new IpdDataObject.Keyword();
                            key.ID.Value = _block.IngestBlock.Asset.Value.KWID4.Value;
                            key.LoadFromDB(false);
                            Keywords[3] = key.Value.Value;
                        }
                    }
                    if (!_block.IngestBlock.Asset.Value.KWID5.IsNull)
                    {
                        if (_block.IngestBlock.Asset.Value.KWID5.Value != -1)
                        {
                            IpdDataObject.Keyword key = new IpdDataObject.Keyword();
                            key.ID.Value = _block.IngestBlock.Asset.Value.KWID5.Value;
                            key.LoadFromDB(false);
                            Keywords[4] = key.Value.Value;
                        }
                    }
                    #endregion
                    TapeID = _block.IngestBlock.Asset.Value.TapeID.Value;
                    // Only a move carries over UmID and VarID; otherwise those fields are left
                    // untouched.
                    if (_move)
                    {
                        UmID = _block.IngestBlock.AssetItem.Value.ClipLouthID.Value;
                        VarID = _block.IngestBlock.AssetItem.Value.VarID.Value;
                    }
                    #region METADATA
                    // The controller is created on the first call and reused on later ones. The
                    // profile is loaded before this asset's values.
                    if (MetadataController == null)
                        MetadataController = new MetadataII.MetadataController();
                    MetadataController.LoadProfile(_block.IngestBlock.Asset.Value.ProfileID.Value, ProfileType.MetaData);
                    MetadataController.LoadValues(_block.IngestBlock.AssetItem.Value.AssetID.Value);
                    #endregion

                }
                catch (Exception ex)
                {
                    // Any failure is logged under m_LogType and swallowed, so the caller gets no
                    // signal. Fields set before the failure keep their new values.
                    Log.CLog.Log.AddException(m_LogType, ex);
                }

            }
            #endregion
        }
        #endregion

        #region NewIngestHandler

        /// <summary>
        /// Callback signature for passing the sender and an IngestArg to a listener.
        /// </summary>
        public delegate void NewIngestHandler(System.Object _Sender, IngestArg _IngestObject);
        #endregion
    }
}
