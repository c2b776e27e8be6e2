/*
 * Edits and queries for the timeline that this controller owns: moving GPI tags, inserting and
 * updating GPI and locator tags, adding or removing transition effects on blocks, starting,
 * stopping and setting up replace, stepping the play speed, and reading track selection, now-line
 * and mark positions. Most editing methods first call PerformTimeLineBackup, then set
 * m_model.TimeLine.LastEditedTransition to the edited position, then hand the change to m_model.
 * Track selection is shared state held in each TleTrack's Active flag, and it moves between
 * methods either as a list of track numbers or as a UInt16 built with TimeLineUtil.ToTracks and
 * read back with FromTracks. Every public method catches exceptions, logs them through CLog and
 * returns a default value.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using IpdDataObject;
using TleDataClasses;
using MacroCommandes;
using UserManager;
using RenlaNix;
using LorviDor;

using CLog = Log.CLog;
using TimeLineObjects;
using TimeLineObjects.Commands;
using UndoManager;
using PlayerControler;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    public abstract partial class TleController : IDisposable
    {
        /// <summary>
        /// Backs up the timeline, shifts the selected tags through m_model.ShiftTags, then records
        /// one OffsetTagCommand per tag with m_ITimeLineController. tagsCopyFrom holds the live
        /// tags and tagsCopyTo holds clones made before the shift, so each clone keeps its
        /// pre-shift offset. An empty _tags array makes tagsCopyFrom[0] throw at the ShiftTags
        /// call, after the backup has already been taken, and the catch logs it.
        /// </summary>
        public void PerformMoveTagsGPI(TleTagSelection[] _tags, TimeCode _OffsetIRQ)
        {
            try
            {
                PerformTimeLineBackup();
                List<TimelineTag> tagsCopyFrom = new List<TimelineTag>();
                List<TimelineTag> tagsCopyTo = new List<TimelineTag>();
                // The block comes from the first selection only, and ShiftTags and every command
                // below use that one block for all the tags.
                TleBlock block = null;
                foreach (TleTagSelection t_tag in _tags)
                {
                    tagsCopyFrom.Add(t_tag.tag);
                    tagsCopyTo.Add((TimelineTag)t_tag.tag.Clone());
                    if (block == null)
                        block = t_tag.block;
                }
                // Turns the unsigned magnitude plus the Negative flag into a signed IRQ count. For
                // example, a 50 IRQ offset marked negative gives val = -50.
                int val = (int)_OffsetIRQ.ToIRQWithDate();
                if (_OffsetIRQ.Negative)
                    val *= -1;
				if (_tags != null && _tags.Length > 0)
				{
					// minOffset ends up as the smallest non-null Offset among the selected tags.
					// It stays int.MaxValue only when no tag has an offset.
					int minOffset = int.MaxValue;
					foreach (TleTagSelection tl in _tags)
					{
						if (tl.tag != null   &&    tl.tag.Offset != null   &&     tl.tag.Offset < minOffset)
							minOffset = tl.tag.Offset.Value;
					}

					TimeCode original	= new TimeCode(m_model.TimeLine.Format);
					// Absolute position of the earliest moved tag after the move: the block's TCIn
					// plus minOffset converted to IRQ, plus the signed val. The sum is done in
					// long so a negative val subtracts before the uint cast. For example, TC2IRQ
					// gives 1000 and val is -50, so SetIRQ(950).
					original.SetIRQ((uint)((long)_tags[0].block.TC2IRQ(_tags[0].block.TCIn + minOffset)     +  val));
					
					if (original != null)
						m_model.TimeLine.LastEditedTransition  = original;
				}
                // ShiftTags gets the unsigned magnitude and the Negative flag separately, and uses
                // the first tag's type for the whole set.
                m_model.ShiftTags(block, tagsCopyFrom, _OffsetIRQ.ToIRQWithDate(), _OffsetIRQ.Negative, (TimeLineConstants.TagType)tagsCopyFrom[0].Type.Value);
                // With type value 32, each command is built from the live tag with a fixed -1
                // argument. Otherwise each command is built from the pre-shift clone, with the
                // original's offset minus the clone's offset, both read after ShiftTags has run.
                if (tagsCopyFrom[0].Type.Value == 32)
                {
                    // bFirst is true only for the first AddCommand call of the series and false
                    // for every later one.
                    bool bFirst = true; TimelineTag tagF;
                    for (int i = 0; i < tagsCopyTo.Count; i++)
                    {
                        tagF = tagsCopyFrom[i];
                        m_ITimeLineController.AddCommand(new OffsetTagCommand(block.Elem, tagF,  -1), bFirst);
                        if (bFirst)
                            bFirst = false;
                    }
                    // An EndMultipleCommand closes the series only when more than one tag was
                    // moved. A single move records just its own command.
                    if (tagsCopyFrom.Count > 1)
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }
                else
                {
                    bool bFirst = true; TimelineTag tagT; TimelineTag tagF;
                    for (int i = 0; i < tagsCopyTo.Count; i++)
                    {
                        tagT = tagsCopyTo[i];
                        tagF = tagsCopyFrom[i];
                        m_ITimeLineController.AddCommand(new OffsetTagCommand(block.Elem, tagT, tagF.Offset.Value - tagT.Offset.Value), bFirst);
                        if (bFirst)
                            bFirst = false;
                    }
                    if (tagsCopyFrom.Count > 1)
                        m_ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a new GPI tag at _absoluteTC inside _block and inserts it through
        /// m_model.InsertTag. The tag's IRQIn is the block's IRQIn made even by SetEven. Its Offset
        /// is the distance from _block.TCIn to the block-relative form of _absoluteTC, also made
        /// even. _absoluteTC is dereferenced when the offset is computed, so it must be non-null
        /// even though it is checked again further down.
        /// </summary>
        public void PerformInsertTagGPI(TleBlock _block, TimeCode _absoluteTC, TleClipGPI _gpi)
        {
            try
            {
                PerformTimeLineBackup();
                uint IRQIn = _block.IRQIn.ToIRQWithDate();
                m_model.SetEven(ref IRQIn);

                // Problème lorsque l'on est sur le premier block 
                // Il faut prendre le timecode d'entrée (TCIN de l'élément) et non le timecode d'entrée du block (TCIN du bloc)
                uint offSetIRQ = TimeCode.SubTimeCode(_block.IRQ2TC(_absoluteTC.ToIRQWithDate()), _block.TCIn).ToIRQWithDate();
                m_model.SetEven(ref offSetIRQ);

                // The param layout is shared with PerformUpdateTagGPI: byte 0 is the GPI number,
                // byte 1 the GPI type, and bytes 2 and 3 the pulse duration. Every other byte up
                // to TAG_MAX_PARAM_SIZE stays zero.
                byte[] param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                // The casts to byte keep only the low 8 bits of GpiNum and GpiType. For example,
                // GpiNum 258 would be stored as 2.
                param[0] = (byte)_gpi.GpiNum;
                param[1] = (byte)_gpi.GpiType;
                // PulseDuration is narrowed to Int16 before conversion. Both bytes go to params 2
                // and 3 in the order the converter returns them, and PerformUpdateTagGPI reuses
                // that same order.
                byte[] tab = RenlaNix.CConvert.Converter.Int16ToByteArray((Int16)(_gpi.PulseDuration));
                param[2] = tab[0];
                param[3] = tab[1];

                TimelineTag tagToAdd = new TimelineTag();
                // The serial number and timeline number come from the timeline's reference.
                // TrackNum is the block's single track turned into a track mask.
                tagToAdd.SerialNum.Value = m_model.TimeLine.TimeLineReference.LsmSerialNum.Value;
                tagToAdd.IRQIn.Value = IRQIn;
                tagToAdd.Offset.Value = (int)offSetIRQ;
                tagToAdd.Param = param;
                tagToAdd.TrackNum.Value = TimeLineUtil.ToTracks(_block.Track);
                tagToAdd.Type.Value = (byte)TimeLineConstants.TagType.TAG_PARAM_GPI;
                tagToAdd.TimelineNum.Value = (UInt16)m_model.TimeLine.TimeLineReference.LsmTimeLineNum.Value;

                if (_absoluteTC != null)
                    m_model.TimeLine.LastEditedTransition = (TimeCode)_absoluteTC.Clone();

                m_model.InsertTag(_block, tagToAdd, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Inserts a locator tag at _absoluteTC in _block. IRQIn and Offset are computed and made
        /// even exactly as for a GPI tag. Unlike the GPI insert, no Param, serial number, track or
        /// timeline number is set here. The locator data travels in ExtendedType instead.
        /// </summary>
        public void PerformInsertLocator(TleBlock _block, TimeCode _absoluteTC, Color _color, string _desc)
        {
            try
            {
                PerformTimeLineBackup();
                uint IRQIn = _block.IRQIn.ToIRQWithDate();
                m_model.SetEven(ref IRQIn);
                
                // Problème lorsque l'on est sur le premier block 
                // Il faut prendre le timecode d'entrée (TCIN de l'élément) et non le timecode d'entrée du block (TCIN du bloc)
                uint offSetIRQ = TimeCode.SubTimeCode(_block.IRQ2TC(_absoluteTC.ToIRQWithDate()), _block.TCIn).ToIRQWithDate();
                m_model.SetEven(ref offSetIRQ);

                TimelineTag tagToAdd = new TimelineTag();
                tagToAdd.IRQIn.Value = IRQIn;
                tagToAdd.Offset.Value = (int)offSetIRQ;
                tagToAdd.Type.Value = (byte)TimeLineConstants.TagType.TAG_LOCATOR;

                Locator tmpLoc = new Locator();
                // The Locator keeps the element ID, the colour as a packed ARGB int, and the
                // description.
                tmpLoc.ElementId.Value = (int)_block.Elem.ID;
                // TimeCodeTod uses the element's TCIn video format, not the timeline format. It is
                // set to the block-relative offset, not to the absolute _absoluteTC.
                tmpLoc.TimeCodeTod.Value = new TimeCode(_block.Elem.TCIn.Value.VideoFormat);
                tmpLoc.TimeCodeTod.Value.SetIRQ(offSetIRQ);
                tmpLoc.Color.Value = _color.ToArgb();
                tmpLoc.Description.Value = _desc;

                tagToAdd.ExtendedType = tmpLoc;

                if (_absoluteTC != null)
                    m_model.TimeLine.LastEditedTransition = (TimeCode)_absoluteTC.Clone();

                m_model.InsertTag(_block, tagToAdd, true);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates a locator tag without touching _tag. It edits a copy, applies only the fields
        /// whose update flag is set, and passes the copy to UpdateGPILocatorTag with null as the
        /// old parameters. The default arguments take a backup and record an undo step, so callers
        /// that batch several updates can pass false to avoid repeated backups.
        /// </summary>
        public void PerformUpdateLocator(TleBlock _block, TimelineTag _tag, Color _color, string _desc, int _track, 
                                        bool _updateTrack, bool _updateColor, bool _updateDesc,
                                        bool _withBackup = true, bool _multipleCommand = true, bool _toUndo = true)
        {
            try
            {
                if (_withBackup)
                    PerformTimeLineBackup();

                TimelineTag t = (TimelineTag)_tag.Clone();
                // The Locator is cloned explicitly and attached to the copy, so the colour and
                // description edits below go to the copy and never to _tag's Locator.
                t.ExtendedType = (Locator)((Locator)_tag.ExtendedType).Clone();
                if (_updateColor)
                    ((Locator)t.ExtendedType).Color.Value = _color.ToArgb();
                if (_updateDesc)
                    ((Locator)t.ExtendedType).Description.Value = _desc;
                // The track is always rewritten: to _track when _updateTrack is set, otherwise
                // back to the block's own track. Either value is converted to a track mask.
                if (_updateTrack)
                    t.TrackNum.Value = TimeLineUtil.ToTracks(_track);
                else
                    t.TrackNum.Value = TimeLineUtil.ToTracks(_block.Track);

                TimeCode tc = new TimeCode(m_model.TimeLine.Format);
                // LastEditedTransition is the tag's absolute position, computed from the original
                // _tag's offset from the block's TCIn.
                tc.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value));
                if (tc != null)
                    m_model.TimeLine.LastEditedTransition = tc;

                m_model.UpdateGPILocatorTag(_block, t, null, true, _multipleCommand, _toUndo);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Updates a GPI tag from a copy. It builds a fresh param array where each field comes from
        /// _gpi when its flag is set and otherwise from _tag.Param. The old _tag.Param is passed to
        /// UpdateGPILocatorTag alongside the copy. Bytes after index 3 of the new array are always
        /// zero, whatever _tag.Param held there.
        /// </summary>
        public void PerformUpdateTagGPI(TleBlock _block, TimelineTag _tag, TleClipGPI _gpi, bool _updateTrack, bool _updateType, bool _updateNum, bool _updateDur,
                                        bool _withBackup = true, bool _multipleCommand = true, bool _toUndo = true)
        {
            try
            {
                if (_withBackup)
                    PerformTimeLineBackup();

                // Only the clone is changed, so _tag and its Param still hold the values from
                // before the update when they reach the model.
                TimelineTag t = (TimelineTag)_tag.Clone();

                byte[] param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                if (_updateNum)
                    param[0] = (byte)_gpi.GpiNum;
                else
                    param[0] = _tag.Param[0];
                if (_updateType)
                    param[1] = (byte)_gpi.GpiType;
                else
                    param[1] = _tag.Param[1];
                // The pulse bytes are computed before the _updateDur test, so _gpi must be
                // non-null even when no GPI field is being updated.
                byte[] tab = RenlaNix.CConvert.Converter.Int16ToByteArray((Int16)(_gpi.PulseDuration));
                if (_updateDur)
                {
                    param[2] = tab[0];
                    param[3] = tab[1];
                }
                else
                {
                    param[2] = _tag.Param[2];
                    param[3] = _tag.Param[3];
                }
                t.Param = param;
                // As with locators, the track is always rewritten: to _gpi.Track when _updateTrack
                // is set, otherwise to the block's track.
                if (_updateTrack)
                    t.TrackNum.Value = TimeLineUtil.ToTracks(_gpi.Track);
                else
                    t.TrackNum.Value = TimeLineUtil.ToTracks(_block.Track);

                TimeCode tc = new TimeCode(m_model.TimeLine.Format);
                tc.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value));
                if (tc != null)
                    m_model.TimeLine.LastEditedTransition = tc;

                m_model.UpdateGPILocatorTag(_block, t, _tag.Param, true, _multipleCommand, _toUndo);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Turns a macro's effect description into a TleTransitionEffectParam and applies it
        /// through the main PerformSetEffectOnBlock overload in add mode. It uses a fresh GUID
        /// string and a clone of _tc. It returns that call's result, or false if building the
        /// parameters throws.
        /// </summary>
        public bool PerformSetEffectOnBlockFromMacro(IpdTimelineEffects _effect, TimeCode _tc)
        {
            try
            {
                TimeCode effectDur = _effect.VideoFxDuration;

                // A left or right GPI is attached only when its number is non-zero. A zero number
                // leaves that side null.
                TleEffectGPI gpiLeft = null;
                if (_effect.GPINumLeft != 0)
                    gpiLeft = new TleEffectGPI(_effect.GPINumLeft, _effect.GPITypeLeft, _effect.PulseDurationLeft);
                TleEffectGPI gpiRight = null;
                if (_effect.GPINumRight != 0)
                    gpiRight = new TleEffectGPI(_effect.GPINumRight, _effect.GPITypeRight, _effect.PulseDurationRight);

                // The effect targets the tracks that are active at the moment the macro runs.
                List<int> selTrack = TimeLineUtil.FromTracks(this.GetSelectedTracks());
                TleTransitionEffectParam param = new TleTransitionEffectParam(selTrack, 
                    _effect.EffectPosition, (byte)_effect.VideoFX, effectDur, gpiLeft, gpiRight);
                // GPIAdvance is capped at 40. For example, a macro value of 55 becomes 40, while
                // 12 passes unchanged.
                param.Effect.GPIAdvance = Math.Min(40, _effect.GPIAdvance);

                param.ApplyBetweenInOut = _effect.ApplyBetweenMarks;
                param.OverwriteExisting = _effect.Overwrite;

                TimeCode applyAtTC = (TimeCode)_tc.Clone();
                return PerformSetEffectOnBlock(true, Guid.NewGuid().ToString(), param, applyAtTC);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Passes null macro parameters, so in add mode the main overload shows the transition
        /// dialog. In delete mode it behaves like the main overload.
        /// </summary>
        public bool PerformSetEffectOnBlock(bool _addOrDelete, string _guid, TimeCode _tc)
        {
            try
            {
                return PerformSetEffectOnBlock(_addOrDelete, _guid, null, _tc);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Adds, changes or removes the transition effect around _tc. In add mode the parameters
        /// come either from the FormTransition dialog or from _paramFromMacro. In delete mode no
        /// parameters are sent, the marks decide the range, and overwrite is forced on. Blocks are
        /// then gathered track by track and passed to m_model.SetEffectOnBlock, and the view is
        /// redrawn. If the model reports failure, or no block qualifies, m_model.Rollback is
        /// called. Returns true only when the model reports success.
        /// </summary>
        public bool PerformSetEffectOnBlock(bool _addOrDelete, string _guid, TleTransitionEffectParam _paramFromMacro, TimeCode _tc)
        {
            try
            {
                List<int> selTrack = new List<int>();
                TleTransitionEffectParam parametersToSend = null;

                System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
                bool applyEffectBetweenMarkInMarkOut = false;
                bool overwrite = false;
                bool updateEffect = false;

                if (_addOrDelete)
                {
                    // In add mode, the loop finds the first non-null effect, in track order, on
                    // the right-hand block of the nearest transition of each active track. It is
                    // used to pre-fill the dialog.
                    TleEffect nextTransitionEffectFound = null;
                    TleTransition nextTransition;
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                    {
                        if (trk.Active)
                        {
                            nextTransition = m_model.GetNearestTransition(_tc, trk.Num, NearestTransitionType.LeftOrRight);
                            if (nextTransition != null && nextTransition.BRight != null)
                            {
                                if (nextTransitionEffectFound == null)
                                    nextTransitionEffectFound = nextTransition.BRight.Effect;
                            }
                        }
                    }

                    FormTransition fArgs = null;
                    if (_paramFromMacro == null)
                    {
                        // If an existing effect was found, the dialog opens pre-filled with it and
                        // updateEffect is set. This later makes inactive tracks take part in the
                        // block search too.
                        if (nextTransitionEffectFound != null)
                        {
                            fArgs = new FormTransition(m_model.TimeLine.Format, m_model.TimeLine.TrackList.Count, GetSelectedTracks(), m_model.TimeLine.HasMarks(m_MinClipLength), nextTransitionEffectFound, m_ITimeLineController.GetGPIOut(), m_TleConfig);
                            updateEffect = true;
                        }
                        else
                        {
                            fArgs = new FormTransition(m_model.TimeLine.Format, m_model.TimeLine.TrackList.Count, GetSelectedTracks(), m_model.TimeLine.HasMarks(m_MinClipLength), m_ITimeLineController.GetGPIOut(), m_TleConfig);
                        }
                        result = fArgs.ShowDialog();
                    }
                    else
                    {
                        // On the macro path no dialog is shown. The parameters go into the static
                        // FormTransition.S_Param, and result keeps its initial None.
                        FormTransition.S_Param = _paramFromMacro;
                    }
                    // Accepts either an OK from the dialog or the macro path. DialogResult.None is
                    // 0, which is result's value when the dialog never ran. A cancelled dialog
                    // fails this test, skips the backup and reaches the final return false without
                    // any rollback.
                    if (result == System.Windows.Forms.DialogResult.OK ||
                        (_paramFromMacro != null && (int)result == 0))
                    {
                        PerformTimeLineBackup();
                        // Problème car on permet de sélectionner un truc
                        // qui ne peut être modifié, donc retrouver la sélection des pistes

                        if (fArgs != null)
                            parametersToSend = fArgs.Param;
                        else
                            parametersToSend = _paramFromMacro;

                        // The tracks chosen in the dialog or macro replace the current selection.
                        // The block search below reads trk.Active, so it sees this new selection.
                        SetSelectedTracks(parametersToSend.SelectedTracks);

                        // A CUT effect is sent to the model as null parameters. The mark and
                        // overwrite settings just below are still read for every effect type, CUT
                        // included.
                        if (parametersToSend.Effect.Type == (byte)TimeLineConstants.EffectVideo.CUT)
                        {
                            parametersToSend = null;
                        }
                        {
                            if (fArgs != null &&
                                fArgs.ApplyEffectBetweenMarkInMarkOut)
                            {
                                applyEffectBetweenMarkInMarkOut = true;
                                overwrite = fArgs.Overwrite;
                            }
                            else if (_paramFromMacro != null)
                            {
                                applyEffectBetweenMarkInMarkOut = _paramFromMacro.ApplyBetweenInOut;
                                overwrite = _paramFromMacro.OverwriteExisting;
                            }
                        }
                    }
                    // The dialog is disposed only after its Param and options have been read.
                    if (fArgs != null)
                        fArgs.Dispose();
                }
                else
                {
                    // Delete mode takes its own backup, works between the marks whenever the
                    // timeline has marks of at least m_MinClipLength, and always overwrites.
                    // parametersToSend stays null.
                    PerformTimeLineBackup();
                    applyEffectBetweenMarkInMarkOut = m_model.TimeLine.HasMarks(m_MinClipLength);
                    overwrite = true;
                    result = System.Windows.Forms.DialogResult.OK;
                }

                List<TleBlock> selectedBlock = new List<TleBlock>();
                List<TleBlock> unselectedBlock = new List<TleBlock>();
                List<TleTransition> transitionsFound = new List<TleTransition>();

                if (result == System.Windows.Forms.DialogResult.OK ||
                    (_paramFromMacro != null && (int)result == 0))
                {
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                    {
                        // transitionsFound is reset per track, so each track contributes only its
                        // own transitions.
                        transitionsFound.Clear();
                        // Inactive tracks are searched only when the dialog was pre-filled with an
                        // existing effect. Their blocks go into unselectedBlock, and only
                        // selectedBlock is passed to the model.
                        if (trk.Active || updateEffect)
                        {
                            if (applyEffectBetweenMarkInMarkOut)
                            {
                                TimeCode markIn = this.GetMarkIn();
                                // A mark-in at IRQ 0 is moved to IRQ 1 before the between-marks
                                // search.
                                if (markIn.ToIRQWithDate() == 0)
                                    markIn.SetIRQ(1);

                                transitionsFound = m_model.GetTransitionsBetweenMarks(markIn, this.GetMarkOut(), trk.Num);
                            }
                            else
                            {
                                // Without marks, only the transition nearest to _tc on this track
                                // is considered. It is kept when its right block exists and either
                                // does not start at element IRQ 0 or has a left neighbour.
                                TleTransition t = m_model.GetNearestTransition(_tc, trk.Num, NearestTransitionType.LeftOrRight);
                                if (t != null)
                                {
                                    // exclude the beginning of the block
                                    if (t.BRight != null && (t.BRight.Elem.IRQIn.Value != 0 || t.BLeft != null))
                                        transitionsFound.Add(t);
                                }
                            }
                            List<TleBlock> test = trk.Active ? selectedBlock : unselectedBlock;
                            foreach (TleTransition t in transitionsFound)
                            {
                                if (t.BRight != null)
                                {
                                    // EffectPosition.CENTERED problem on the first and last block
                                    if (applyEffectBetweenMarkInMarkOut)
                                    {
                                        // Between the marks, a block is taken only when
                                        // overwriting or when it has no effect yet, and each track
                                        // number is added to selTrack once.
                                        if (overwrite || t.BRight.Effect == null)
                                        {
                                            test.Add(t.BRight);
                                            if (!selTrack.Contains(trk.Num))
                                                selTrack.Add(trk.Num);
                                        }
                                    }
                                    else
                                    {
                                        // At a single transition, add mode always takes the block,
                                        // while delete mode takes it only if it already carries an
                                        // effect. Here the track number is appended without a
                                        // duplicate check.
                                        if (_addOrDelete || t.BRight.Effect != null)
                                        {
                                            test.Add(t.BRight);
                                            selTrack.Add(trk.Num);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // selectedBlock is empty when no block qualified. That path, further down,
                    // rolls back, redraws and returns false.
                    if (selectedBlock.Count > 0)
                    {
                        // minIRQIn starts at TimeCode.MaxValue and is replaced by a block's IRQIn
                        // whenever TimeCode.IsS(b.IRQIn, minIRQIn) holds. Null blocks and null
                        // IRQIns are skipped.
                        TimeCode minIRQIn = TimeCode.MaxValue;
                        foreach (TleBlock b in selectedBlock)
                        {
                            if (b != null && b.IRQIn != null && TimeCode.IsS(b.IRQIn , minIRQIn))
                            {
                                minIRQIn = b.IRQIn;
                                TleTrackType prevBlockTrackType= m_model.TimeLine.TrackList[b.Track].Type;
                            }
                        }
                        if (parametersToSend != null &&
                            parametersToSend.Effect.Type != (byte)TimeLineConstants.EffectVideo.CUT &&
                            parametersToSend.Effect.Type != (byte)TimeLineConstants.EffectVideo.NOEFFECT)
                        {
                            // LastEditedTransition is moved back by the effect's extent before the
                            // cut: the whole duration for BEGIN, half of it for CENTERED. Other
                            // positions, CUT, NOEFFECT and null parameters leave it unchanged. For
                            // example, a 25 IRQ CENTERED effect subtracts 25 / 2 = 12 IRQ, because
                            // of integer division.
                            if (parametersToSend.Effect.Pos == TimeLineConstants.EffectPosition.BEGIN)
                            {
                                minIRQIn = TimeCode.SubTimeCode(minIRQIn, parametersToSend.Effect.Duration);
                            }
                            else if (parametersToSend.Effect.Pos == TimeLineConstants.EffectPosition.CENTERED)
                            {
                                TimeCode halfEf = new TimeCode(parametersToSend.Effect.Duration.VideoFormat);
                                halfEf.SetIRQ(parametersToSend.Effect.Duration.ToIRQ() / 2);
                                minIRQIn = TimeCode.SubTimeCode(minIRQIn, halfEf);
                            }
                        }

						m_model.TimeLine.LastEditedTransition = (TimeCode)minIRQIn.Clone();
                        // parametersToSend is null for CUT and for delete mode. Whatever the model
                        // returns is tested with TleReturnFlagHelper.IsSuccess.
                        TleReturnFlag ok = m_model.SetEffectOnBlock(selectedBlock, parametersToSend, true, true, false);

                        if (TleReturnFlagHelper.IsSuccess(ok))
                        {
                            // A FullTrack of -1 redraws each touched track. Otherwise track 0 is
                            // redrawn if it was touched, else the full-track view is redrawn only
                            // when its own track was touched.
                            if (m_view.FullTrack == -1)
                            {
                                // cas général
                                foreach (int i in selTrack)
                                    m_view.RedrawTrack(i);
                            }
                            else
                            {
                                // cas de la fulltrack
                                if (selTrack.Contains(0))
                                    m_view.RedrawTrack(0);
                                else if (selTrack.Contains(m_view.FullTrack))
                                        m_view.RedrawFullTrack(m_view.FullTrack);
                            }
                            m_view.RedrawLeftPanel();
                            m_view.RedrawTimeLine();
                            m_view.Render();
                            return true;
                        }
                        else
                        {
                            // On failure the model is rolled back, and the error text depends on
                            // the TLE_OPIN_OUT_OF_RANGE bit. A set bit gives the localised message
                            // under key TIMELINE_ERROR_TOOMUCHOP, and any other failure gives the
                            // fixed text.
                            m_model.Rollback(TleReturnFlag.TLE_ALL_ERROR);

                            if ((ok & TleReturnFlag.TLE_OPIN_OUT_OF_RANGE) == TleReturnFlag.TLE_OPIN_OUT_OF_RANGE)
                            {
                                ITimeLineController.SetError(ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_TOOMUCHOP"));
                            }
                            else
                            {
                                ITimeLineController.SetError("Could not insert effect");
                            }
                            m_view.RedrawLeftPanel();
                            m_view.RedrawTimeLine();
                            m_view.Render();
                            return false;
                        }
                    }
                    else
                    {
                        m_model.Rollback(TleReturnFlag.TLE_ALL_ERROR);
                        m_view.RedrawLeftPanel();
                        m_view.RedrawTimeLine();
                        m_view.Render();

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }


        /// <summary>
        /// Starts a replace only when the controller is not already in replace mode. It takes a
        /// backup, clears m_ReplaceStopped so a later stop request is accepted, calls
        /// TempDisableNLNotif, places the now line at the mark-in and runs m_model.Replace. A call
        /// made during replace mode does nothing.
        /// </summary>
        public void PerformSendReplaceCommand(TleReplaceSettings _ReplaceSettings)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> controller.PerformReplace(TleReplaceSettings _ReplaceSettings)");

                if (!IsReplaceMode())
                {
                    PerformTimeLineBackup(); // point de restauration pour l'undo
                    m_ReplaceStopped = false;

                    TempDisableNLNotif();

                    //// gestion de la nowline
                    m_view.SetNowLineAtTC(this.GetMarkIn());

                    // execute le replace
                    m_model.Replace(_ReplaceSettings);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles a stop request while replacing. It is ignored once m_ReplaceStopped is set, and
        /// also when _tc lies after an existing mark-out. A _tc before the mark-in cancels the
        /// replace through ITimeLineController.cancelReplace and leaves m_ReplaceStopped false. Any
        /// other _tc sets the flag, so later requests are ignored, and stops both the view and the
        /// model at that position.
        /// </summary>
        public void PerformSendStopReplaceCommand(TimeCode _tc)
        {
            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<REPLACE> PerformStopReplace(TimeCode _tc), m_ReplaceStopped == " + m_ReplaceStopped.ToString());

                if (m_ReplaceStopped)
                    return;

                // The view and the model receive this clone, not the caller's _tc instance.
                TimeCode tcCopied = (TimeCode)_tc.Clone();

                if (tcCopied < GetMarkIn())
                {
                    Log.CLog.Log.AddLog(m_LogType, "<REPLACE> ITimeLineController.cancelReplace");
                    ITimeLineController.cancelReplace();
                }
                else  if ( m_model.TimeLine.MarkOUTTC != null && tcCopied > m_model.TimeLine.MarkOUTTC )
                {
                    return;
                }
					
                else
                {
                    m_ReplaceStopped = true;

                    Log.CLog.Log.AddLog(m_LogType, "<REPLACE> m_view.SetStopReplaceTC(_tc); m_model.StopReplace(_tc);");
                    m_view.SetStopReplaceTC(tcCopied);
                    m_model.StopReplace(tcCopied);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets up replace settings from a macro. It deactivates every track and activates those in
        /// _replace.SelectedTracks. It builds a swap-mode entry for each audio track, passes them
        /// to ReplaceForm.InitDefaultSettingsFromMacro, stores the resulting defaults on the view
        /// and redraws.
        /// </summary>
        public void PerformInitReplace(IpdReplace _replace)
        {
            try
            {
                List<int> selTrack =  TimeLineUtil.FromTracks((UInt16)_replace.SelectedTracks);

                foreach (TleTrack t in m_model.TimeLine.TrackList)
                    t.SetActive(false);

                SetSelectedTracks(selTrack);

                // The array is sized to the total track count, but only the first lstAudioA.Count
                // entries are filled, in the order of the audio track list and not by track
                // number. The rest stay null.
                byte[][] ar_byte_ReplSwapElemMode   = new byte[m_model.TimeLine.TrackList.Count][];

                // selectionner les pistes audio A
                List<int> lstAudioA = m_model.TimeLine.GetTracksByType(TleTrackType.TRACKAUDIO);
                #region initialisation du mode swap en mono
                int nbUni, nbStereo, nbSurround;
                int ar_ind = 0;
                foreach (int cpt in lstAudioA)
                {
                    // Each audio track's uni, stereo and surround counts are read, and only the
                    // uni and stereo counts decide its swap element.
                    TleModel.GetTrackMonos(cpt, out nbUni, out nbStereo, out nbSurround);
                    ar_byte_ReplSwapElemMode[ar_ind] = TleModel.GetSwapElement(nbUni, nbStereo);
                    ar_ind++;
                }
                #endregion
                ReplaceForm.InitDefaultSettingsFromMacro(lstAudioA, m_model.TimeLine.Format, _replace, ar_byte_ReplSwapElemMode);
                m_view.ReplaceSettings = ReplaceForm.DefaultSettings;

                m_view.RedrawLeftPanel();
                m_view.RedrawTimeLine();
                m_view.Render();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves the play speed one step along m_view.PlaySteps in the requested direction and
        /// sends it to ITimeLineController.Play.
        /// </summary>
        public void PerformStepFastForward(bool _forward)
        {
            try
            {
                int curSpd = this.GetCurrentSpeedAsPercent();

                // si le sens avant ou arriere est different du signe
                // de la vitesse courante, on la met vitesse a notmal
                if (_forward == (curSpd < 0))
                    curSpd = 0;


                int newSpd;

                if (_forward)
                    newSpd = m_view.PlaySteps.GetNext(curSpd);
                else
                    newSpd = m_view.PlaySteps.GetPrev(curSpd);

                Log.CLog.Log.AddLog(m_LogType, "PerformStepFastForward " + _forward + " / curSpd = " + curSpd + " / newSpd = " + newSpd);
                ITimeLineController.Play(newSpd);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// retourne la premiere piste de la Timeline actuell
        /// </summary>
        /// <returns></returns>
        public byte GetFirstSelectedTracks()
        {
            // Returns the Num of the first active track in TrackList order, cast to byte. It
            // returns 0 when no track is active, the timeline is null or an exception occurs,
            // which looks the same as track 0 being the first active track.
            try
            {
                if (m_model.TimeLine != null)
                {
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                    {
                        if (trk.Active)
                        {
                            return (byte)trk.Num;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        /// <summary>
        /// retourne l'element de la piste selectionne a la position TC
        /// </summary>
        /// <returns></returns>
        public TimelineElem GetElemFromFirstSelectedTrackAtTc(TimeCode _tc)
        {
            try
            {
                if ( m_model.TimeLine!= null )
                {
                    // The track number is used directly as an index into TrackList. With no active
                    // track, GetFirstSelectedTracks returns 0, so track 0 is searched.
                    int selTrack = (int)GetFirstSelectedTracks();
                    TleBlock block_temp = m_model.TimeLine.TrackList[selTrack].GetBlockAtTC(_tc);
                    if (block_temp != null)
					{
                        return block_temp.Elem;
					}
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// retourne l'element de la piste a la position TC
        /// </summary>
        /// <returns></returns>
        public TimelineElem GetElemAtTc(TimeCode _tc, UInt16 _track)
        {
            try
            {
                // The mask is decoded into a list of track numbers and only the first one is
                // searched. A zero mask or an empty list returns null.
                List<int> selTrack = TimeLineUtil.FromTracks(_track);
                // on prend la premiere piste fournie //il ne doit y avoir qu'uen  piste de toute facon
                if (selTrack != null && selTrack.Count > 0)
                {
                    TleBlock block_temp = m_model.TimeLine.TrackList[selTrack[0]].GetBlockAtTC(_tc);
                    if (block_temp != null)
                        return block_temp.Elem;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// retourne une valeur U16 composees des pistes actives
        /// </summary>
        /// <returns></returns>
        public UInt16 GetSelectedTracks()
        {
            // Collects the numbers of the active tracks and encodes them with
            // TimeLineUtil.ToTracks. Returns 0 when the timeline is null or an exception occurs.
            List<int> tmp_selTrack = new List<int>();
            try
            {
                if (m_model.TimeLine != null)
                {
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                        if (trk.Active)
                            tmp_selTrack.Add(trk.Num);
                    return TimeLineUtil.ToTracks(tmp_selTrack);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        /// <summary>
        /// retourne une valeur U16 toutes les pistes de la Timeline
        /// </summary>
        /// <returns></returns>
        public UInt16 GetAllTracksSelected()
        {
            // Same encoding as GetSelectedTracks, but every track is included whatever its Active
            // flag.
            List<int> tmp_selTrack = new List<int>();
            try
            {
                if (m_model.TimeLine != null)
                {
                    // selection
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                        tmp_selTrack.Add(trk.Num);
                    return TimeLineUtil.ToTracks(tmp_selTrack);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        /// <summary>
        /// Selectionner les pistes de la timeline listees dans la liste
        /// </summary>
        /// <returns></returns>
        public void SetSelectedTracks(List<int> _tracks)
        {
            // Sets every track active exactly when its number is in _tracks, so tracks left out of
            // the list are deactivated. A null list throws on the first track, before any track
            // changes, and the exception is logged.
            try
            {
                if (m_model.TimeLine != null)
                {
                    foreach (TleTrack trk in m_model.TimeLine.TrackList)
                        trk.SetActive((_tracks.Contains(trk.Num)));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public uint GetNowLineIRQ()
        {
            try
            {
                // Returns 0 when there is no timeline or no now line, so 0 cannot be told apart
                // from a now line at IRQ 0.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.NowLineTC != null)
                        return m_model.TimeLine.NowLineTC.ToIRQWithDate();
                }
                return 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        public TimeCode GetNowLineTC()
        {
            try
            {
                // Returns the timeline's NowLineTC object as held by the model, or null when there
                // is no timeline or no now line.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.NowLineTC != null)
                        return m_model.TimeLine.NowLineTC;
                }
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        public uint GetNowLineDiffIRQ()
        {
            try
            {
                if (m_model.TimeLine != null)
                {
                    // Returns the first entry of OtherTCs as IRQ, or 0 when OtherTCs is null or
                    // empty.
                    if (m_model.TimeLine.OtherTCs != null && m_model.TimeLine.OtherTCs.Length > 0)
                        // ne prendre que la diff video, car aucun sens a prendre le diff audio avec qu'une piste
                        return m_model.TimeLine.OtherTCs[0].ToIRQWithDate();
                }
                return 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }

        public uint GetRealMarkInIRQ()
        {
            try
            {
                // Returns the mark-in only when one is set. UInt32.MaxValue means no mark-in, no
                // timeline or an exception, and unlike GetMarkInIRQ there is no fallback to the
                // now line.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkINTC != null)
                        return m_model.TimeLine.MarkINTC.ToIRQWithDate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return UInt32.MaxValue;
        }
        
        public uint GetRealMarkOutIRQ()
        {
            try
            {
                // Mirrors GetRealMarkInIRQ for the mark-out. UInt32.MaxValue stands for no
                // mark-out, no timeline or an exception.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkOUTTC != null)
                        return m_model.TimeLine.MarkOUTTC.ToIRQWithDate();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return UInt32.MaxValue;
        }
        /// <summary>
        /// Obtient la valeur du timecode IN d'un marqueur
        /// </summary>
        /// <returns>marque IN ou MaxValue de U32 si NonValide ou Exception</returns>
        public uint GetMarkInIRQ()
        {
            try
            {
                // Prefers the real mark-in. Without one, it uses the now line whenever
                // getNowlineReplaceMarkIn returns something other than UInt32.MaxValue. Otherwise
                // it returns UInt32.MaxValue. An exception returns 0 instead, so callers that test
                // only for MaxValue treat an exception as a mark-in at IRQ 0.
                if (m_model.TimeLine != null)
                {
                    if (m_model.TimeLine.MarkINTC != null)
                        return m_model.TimeLine.MarkINTC.ToIRQWithDate();
                    else if (getNowlineReplaceMarkIn() != UInt32.MaxValue)
                        return m_model.TimeLine.NowLineTC.ToIRQWithDate();
                }
                return UInt32.MaxValue;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return 0;
        }
    }
}
