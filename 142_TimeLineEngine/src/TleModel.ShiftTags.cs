/*
 * Deletes, updates and shifts the tags that a block's element keeps in its swap, GPI, level-in and
 * locator lists. When asked, it mirrors each local change with a command queued through
 * m_controller. A command is sent only after CheckTimeLineAndRollBack succeeds; if that check
 * fails, the method returns Disconnected. The many ShiftTags overloads all reach one core method.
 * For level-in tags, that method first inserts audio-level tags at the block edges, then hands
 * every tag to ShiftTag, which moves its offset or deletes it when it falls out of bounds.
 * Exceptions are logged under m_LogType and turned into TleReturnFlag.Fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using LorviDor;
using IpdDataObject;
using TleDataClasses;
using CLog = Log.CLog;
using UserManager;
using UndoManager;
using TimeLineObjects;
using TORVOLINMessageBox;
using MacroCommandes;
using Commands = TimeLineObjects.Commands;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public abstract partial class TleModel : IDisposable
	{
		/// <summary>
		/// Handles each selection on its own. It finds the stored tag equal to the selected one,
		/// removes it from the element list, optionally queues a RemoveTagCommand, drops the
		/// matching GPI or locator entry from the timeline lists, and finally empties the caller's
		/// selection object.
		/// </summary>
		public TleReturnFlag DeleteTags(TleTagSelection[] _tags, bool _sendCommand, bool _toUndo, bool _forceMultipleCommand)
		{
			try
			{
				// Counts the commands sent. Only the first one (count 1) may open an undo entry,
				// so a batch of removals undoes as one step.
				int multipleCommandCount = 1;
				for (int i = 0; i < _tags.Length; i++)
				{
					List<TimelineTag> tags = null;
					// Null selections, blocks or elements are skipped silently, and the rest of
					// the array is still processed.
					if (_tags[i] == null || _tags[i].block == null || _tags[i].block.Elem == null)
						continue;
					// Only these four tag types map to a list. Any other type leaves tags null, so
					// the whole entry is skipped below.
					switch(_tags[i].tag.Type.Value)
					{
						case (byte)TimeLineConstants.TagType.Swap:
							tags = _tags[i].block.Elem.TagsSwap;
							break;
						case (byte)TimeLineConstants.TagType.Gpi:
							tags = _tags[i].block.Elem.TagsGPI;
							break;
						case (byte)TimeLineConstants.TagType.LevelIn:
							tags = _tags[i].block.Elem.TagsLevelIn;
							break;
						case (byte)TimeLineConstants.TagType.Locator:
							tags = _tags[i].block.Elem.Locators;
							break;
					}
                    if (_tags[i] != null && _tags[i].block != null && _tags[i].block.Elem != null && tags != null)
                    {
                        // Stays -1 when no stored tag matches. In that case nothing is removed
                        // locally, but the remove command and the list cleanup below still run.
                        int index = -1;
                        for (int j = 0; j < tags.Count; j++)
                        {
                            TimelineTag tag = null;
                            switch (_tags[i].tag.Type.Value)
                            {
                                case (byte)TimeLineConstants.TagType.Swap:
                                    tag = _tags[i].block.Elem.TagsSwap[j];
                                    break;
                                case (byte)TimeLineConstants.TagType.Gpi:
                                    tag = _tags[i].block.Elem.TagsGPI[j];
                                    break;
                                case (byte)TimeLineConstants.TagType.LevelIn:
                                    tag = _tags[i].block.Elem.TagsLevelIn[j];
                                    break;
                                case (byte)TimeLineConstants.TagType.Locator:
                                    tag = _tags[i].block.Elem.Locators[j];
                                    break;
                            }

                            // The match is by field values rather than by reference, so a copy of
                            // the stored tag still finds it. The first match wins.
                            if (tag.IRQIn == _tags[i].tag.IRQIn &&
                                tag.Offset == _tags[i].tag.Offset &&
                                tag.TimelineNum == _tags[i].tag.TimelineNum &&
                                tag.TrackNum == _tags[i].tag.TrackNum &&
                                tag.Type == _tags[i].tag.Type)
                            {
                                index = j;
                                break;
                            }
                        }
                        if (index != -1)
                        {
                            tags.RemoveAt(index);
                        }

                        // Stamps the block's track onto the tag before it goes into the command.
                        _tags[i].tag.TrackNum.Value = TimeLineUtil.ToTracks(_tags[i].block.Track);

                        if (_sendCommand)
                        {
                            if (!CheckTimeLineAndRollBack())
                                return TleReturnFlag.Disconnected;

                            // The command carries the timeline number from the LSM reference
                            // rather than whatever number the selection held.
                            _tags[i].tag.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
                            Commands.RemoveTagCommand remCom = new Commands.RemoveTagCommand(_tags[i].block.Elem, _tags[i].tag);
                            // Any batch of more than one selection is flagged as multiple. A
                            // single selection is flagged only when _forceMultipleCommand is set.
                            remCom.MultipleCommand = (_tags.Length > 1 ? true : _forceMultipleCommand);
                            // With _toUndo set, only the first command of the loop is added with
                            // undo. The later ones join it.
                            m_controller.ITimeLineController.AddCommand(remCom, (_toUndo ? multipleCommandCount == 1 : false));
                            multipleCommandCount++;
                        }

                        // GPI and locator tags are also held as selections in the timeline's own
                        // lists. That entry is removed only if it points to the same block, and
                        // its fields are nulled.
                        switch (_tags[i].tag.Type.Value)
                        {
                            case (byte)TimeLineConstants.TagType.Gpi:
                                TleTagSelection ts;
                                if (m_TimeLine.TagGPIListContains(_tags[i].tag, out ts) && ts.block == _tags[i].block)
                                {
                                    m_TimeLine.TagGPIList.Remove(ts);
                                    ts.block = null;
                                    ts.tag = null;
                                }
                                break;
                            case (byte)TimeLineConstants.TagType.Locator:
                                if (m_TimeLine.LocatorListContains(_tags[i].tag, out ts) && ts.block == _tags[i].block)
                                {
                                    m_TimeLine.LocatorList.Remove(ts);
                                    ts.block = null;
                                    ts.tag = null;
                                }
                                break;
                        }

                        // Clears the caller's selection, so the same array cannot be used to
                        // delete these tags a second time.
                        _tags[i].block = null;
                        _tags[i].tag = null;
                    }
                }
				return TleReturnFlag.Success;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return TleReturnFlag.Fail;
		}

		/// <summary>
		/// Replaces the stored tag that has the same offset with _tag, and optionally moves it to
		/// _newOffset. When sending, it queues an UpdateTagCommand and, if the offset really
		/// changed, an OffsetTagCommand that joins the same undo step.
		/// </summary>
		public TleReturnFlag UpdateSwapVolumeTag(TleBlock _b, TimelineTag _tag, byte[] _oldParams, int _newOffset, bool _sendCommand, bool _multipleCommand, bool _toUndo)
		{
			try
			{
				// Locator tags have no case here. tags stays null and the loop below throws, which
				// the catch turns into Fail.
				List<TimelineTag> tags = null;
				switch(_tag.Type.Value)
				{
					case (byte)TimeLineConstants.TagType.Swap:
						tags = _b.Elem.TagsSwap;
						break;
					case (byte)TimeLineConstants.TagType.Gpi:
						tags = _b.Elem.TagsGPI;
						break;
					case (byte)TimeLineConstants.TagType.LevelIn:
						tags = _b.Elem.TagsLevelIn;
						break;
				}
				// A null element skips everything and returns Fail.
				if (_b.Elem != null)
				{
					int index;
					// Stops at the first tag with an equal offset. With no match, index ends equal
					// to Count and the assignment below throws, so the result is Fail.
					for (index = 0; index < tags.Count; index++)
					{
						if (tags[index].Offset == _tag.Offset)
							break;
					}
					// From here the stored list holds _tag itself, so the offset change below is
					// seen in the list at once.
					tags[index] = _tag;
					// The command works on a clone stamped with the block's track and the LSM
					// timeline number, and it is cloned before the offset is changed.
					TimelineTag tagCommande = (TimelineTag)_tag.Clone();
					tagCommande.TrackNum.Value = TimeLineUtil.ToTracks(_b.Track);
					//update graphical display between received acknolegment
					int offsetprev = _tag.Offset.Value;
					// A _newOffset of -1 or below means "keep the current offset".
					if (_newOffset > -1)
						_tag.Offset.Value = _newOffset;

					if (_sendCommand)
					{
						if (!CheckTimeLineAndRollBack())
							return TleReturnFlag.Disconnected;

						tagCommande.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;

						Commands.UpdateTagCommand uc = new Commands.UpdateTagCommand(_b.Elem, tagCommande, _oldParams);
						// An offset change forces the multiple flag, so the update and the offset
						// command that follows travel as a pair.
						uc.MultipleCommand = _multipleCommand || (_newOffset > -1 && offsetprev != _newOffset);
						m_controller.ITimeLineController.AddCommand(uc, _toUndo);

						if (_newOffset > -1 && offsetprev != _newOffset)
						{
							// The shift is passed as a delta against the clone's offset. For
							// example, a clone offset of 100 and a _newOffset of 130 give a delta
							// of 30.
							Commands.OffsetTagCommand offsetCommand = new Commands.OffsetTagCommand(_b.Elem, tagCommande, _newOffset - tagCommande.Offset.Value);
							offsetCommand.MultipleCommand = uc.MultipleCommand;
							// Added without undo, so undoing the update entry also covers the
							// offset move.
							m_controller.ITimeLineController.AddCommand(offsetCommand, false);
						}
					}
					return TleReturnFlag.Success;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return TleReturnFlag.Fail;
		}

		/// <summary>
		/// Copies the new values of a locator (type, color, description) or a GPI tag (type, Param)
		/// onto the stored tag found at the same offset. When sending, it queues an
		/// UpdateTagCommand. Any other tag type, or a null element or list, returns Fail without
		/// changes.
		/// </summary>
		public TleReturnFlag UpdateGPILocatorTag(TleBlock _b, TimelineTag _newTag, byte[] _oldParams, bool _sendCommand, bool _multipleCommand, bool _toUndo)
		{
			try
			{
				if (_newTag.Type.Value == (byte)TimeLineConstants.TagType.Locator)
				{
					if (_b.Elem != null && _b.Elem.Locators != null)
					{
						int index;
						// With no offset match, index equals Count and the indexing below throws,
						// so the result is Fail.
						for (index = 0; index < _b.Elem.Locators.Count; index++)
						{
							if (_b.Elem.Locators[index].Offset == _newTag.Offset)
								break;
						}
						_b.Elem.Locators[index].Type.Value = _newTag.Type.Value;
                        ((Locator)_b.Elem.Locators[index].ExtendedType).Color.Value = ((Locator)_newTag.ExtendedType).Color.Value;
                        ((Locator)_b.Elem.Locators[index].ExtendedType).Description.Value = ((Locator)_newTag.ExtendedType).Description.Value;
						if (_sendCommand)
						{
							if (!CheckTimeLineAndRollBack())
								return TleReturnFlag.Disconnected;

							// Locator updates carry no old parameters. The tag goes out without
							// the serial or timeline stamping that the GPI branch applies.
							Commands.UpdateTagCommand uc = new Commands.UpdateTagCommand(_b.Elem, _newTag, null);
							uc.MultipleCommand = _multipleCommand;
							m_controller.ITimeLineController.AddCommand(uc, _toUndo);
						}
						return TleReturnFlag.Success;
					}
				}
				else if (_newTag.Type.Value == (byte)TimeLineConstants.TagType.Gpi)
				{
					// The command receives its own copy of _oldParams rather than the caller's
					// array. A null _oldParams throws here, before any change, and the method
					// returns Fail.
					byte[] oldParams = new byte[_oldParams.Length];
					_oldParams.CopyTo(oldParams, 0);

					if (_b.Elem != null && _b.Elem.TagsGPI != null)
					{
						int index;
						for (index = 0; index < _b.Elem.TagsGPI.Count; index++)
						{
							if (_b.Elem.TagsGPI[index].Offset == _newTag.Offset)
								break;
						}
						_b.Elem.TagsGPI[index].Type.Value = _newTag.Type.Value;
						// The stored GPI tag takes the new tag's Param array reference.
						_b.Elem.TagsGPI[index].Param = _newTag.Param;
						if (_sendCommand)
						{
							if (!CheckTimeLineAndRollBack())
								return TleReturnFlag.Disconnected;

							// Stamps the LSM serial and timeline numbers onto _newTag before it is
							// queued.
							_newTag.SerialNum.Value = m_TimeLine.TimeLineReference.LsmSerialNum.Value;
							_newTag.TimelineNum.Value = (ushort)m_TimeLine.TimeLineReference.LsmTimeLineNum.Value;
							Commands.UpdateTagCommand uc = new Commands.UpdateTagCommand(_b.Elem, _newTag, oldParams);
							uc.MultipleCommand = _multipleCommand;
							m_controller.ITimeLineController.AddCommand(uc, _toUndo);
						}
						
						return TleReturnFlag.Success;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return TleReturnFlag.Fail;
		}

		/// <summary>
		/// Shifts with no explicit out-point bound and no source command type, recording undo.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, TimeLineConstants.TagType _type)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, null, _type, true);
		}

		/// <summary>
		/// Same as the overload above, but tags are never deleted for leaving the block.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, TimeLineConstants.TagType _type)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, false, null, _type, true);
		}
		/// <summary>
		/// Shift tags in block and consider a frame to be an absolute limit. If the tag is outside this limit, then it should be deleted
		/// </summary>
		/// <param name="_block"></param>
		/// <param name="_listTags"></param>
		/// <param name="_offsetIRQ"></param>
		/// <param name="_negative"></param>
		/// <param name="_OutPointToConsiderAsBounds"></param>
		/// <param name="_type"></param>
		/// <returns></returns>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, TimeCode _OutPointToConsiderAsBounds, TimeLineConstants.TagType _type)
		{
			// Supplying an out point always turns on deletion of GPI and locator tags that land at
			// or beyond it.
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, true, _OutPointToConsiderAsBounds, null, _type, true);
		}

		/// <summary>
		/// Lets the caller choose whether the shift is recorded for undo.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, TimeLineConstants.TagType _type, bool _toUndo)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, null, _type, _toUndo);
		}

		/// <summary>
		/// Never deletes out-of-bounds tags, with the undo choice left to the caller.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, TimeLineConstants.TagType _type, bool _toUndo)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, false, null, _type, _toUndo);
		}

		/// <summary>
		/// Passes the source command type, which changes how swap and level tags behave, and
		/// records undo.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, Commands.TimeLineCommand.CommandType? _fromCommand, TimeLineConstants.TagType _type)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, _fromCommand, _type, true);
		}

		/// <summary>
		/// Passes the source command type and the undo choice, with no out-point bound.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, Commands.TimeLineCommand.CommandType? _fromCommand, TimeLineConstants.TagType _type, bool _toUndo)
		{
			return ShiftTags(_block, _listTags, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, null, _fromCommand, _type, _toUndo);
		}

		/// <summary>
		/// Core shift. For level-in lists it first secures audio levels at the block's in and out
		/// points, then shifts every tag in a direction-dependent order. For backward swap shifts
		/// it collapses the tags pushed past the block start onto offset 0. Finally it may restore
		/// the level tag that sat at offset 0.
		/// </summary>
		public TleReturnFlag ShiftTags(TleBlock _block, List<TimelineTag> _listTags, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, TimeCode _OutPointToConsiderAsBounds, Commands.TimeLineCommand.CommandType? _fromCommand, TimeLineConstants.TagType _type, bool _toUndo)
		{
			// These three values carry a level tag that sat at offset 0 (its IRQ and volume)
			// through the shift, so it can be reinserted at the block start afterwards.
			bool restoreVolume = false;
			TimeCode newIRQ = null;
			short volume = 0;
			try
			{
				if (_listTags != null && _listTags.Count > 0)
				{
					if (_type == TimeLineConstants.TagType.LevelIn)
					{
						// A signed shift in fields. For example, _offsetIRQ 20 with _negative set
						// gives -20.
						int nbfieldsIRQ = (int)_offsetIRQ * (_negative ? -1 : 1);
						if (nbfieldsIRQ >= 0)
						{
							/// Forward
							if (nbfieldsIRQ > 0)
							{
								/// Need to check if the first fade tag is at offset 0
								if ((_listTags.Count > 0) && (_listTags[0].Offset == 0))
								{
									newIRQ = new TimeCode(m_TimeLine.Format);
									newIRQ.SetIRQ(_listTags[0].IRQIn.Value);
									volume = TimeLineUtil.ByteParamToShort(_listTags[0].Param, 0);
									restoreVolume = true;
								}
								else
								{
									// With no tag at the start and a first level that is not zero,
									// a zero-volume level tag is inserted at the block's IRQ in.
									short firstFade = TimeLineUtil.ByteParamToShort(_listTags[0].Param, 0);
									if ((_listTags.Count > 0) && (firstFade != 0))
									{
										newIRQ = new TimeCode(m_TimeLine.Format);
										newIRQ.SetIRQ(_block.IRQIn.ToIRQWithDate());
										volume = 0;
										m_controller.PerformInsertTagAudioLevel(_block, newIRQ, _block.Track, volume / 100.0f, false);
									}
								}
							}
							/// perform check to see if there is an LEVEL IN TAG at INOUT (always done by default in "GetNewTagInfoAtIRQ")
							uint irqout = _block.IRQIn.ToIRQWithDate() + _block.IRQDuration.ToIRQWithDate();
							TimelineTag tag = GetTagAtIRQ(_block, _listTags, (uint)((long)irqout - nbfieldsIRQ));
							if (tag == null)
							{
								if (_listTags.Count > 0)
								{
									TimelineTag t1 = null;
									TimelineTag t2 = null;
									// When no tag sits at that point, the view gives the
									// interpolated level there. A tag is inserted only if it
									// differs from the last tag's volume and a following tag t2
									// exists.
									TleNewTagInfo info = m_view.GetNewTagInfoAtIRQ(_block, (uint)((long)irqout - nbfieldsIRQ), out t1, out t2);
									short vol = TimeLineUtil.ByteParamToShort(_listTags[_listTags.Count - 1].Param, 0);
									if (vol != info.ParamValue && t2 != null)
									{
										m_controller.PerformInsertTagAudioLevel(_block, info.GetAbsoluteTimeCode(m_TimeLine.Format), _block.Track, info.ParamValue / 100.0f, false);
									}
								}
							}
						}
						if (nbfieldsIRQ < 0)
						{
							/// Backward
							if ((_listTags.Count == 1) && (_listTags[0].Offset == 0))
							{
								newIRQ = new TimeCode(m_TimeLine.Format);
								newIRQ.SetIRQ(_listTags[0].IRQIn.Value + _offsetIRQ);
								volume = TimeLineUtil.ByteParamToShort(_listTags[0].Param, 0);
								m_controller.PerformInsertTagAudioLevel(_block, newIRQ, _block.Track, volume / 100.0f, false, (_fromCommand != null) && ((Commands.TimeLineCommand.CommandType)_fromCommand == Commands.TimeLineCommand.CommandType.GroupMakeSimilarAudioLevel));
							}
							else if (_listTags.Count > 0)
							{
								/// Get tag before backward tag
								/// We check if the next tag is not null and has it's param not null
								/// otherwise we will create a new level tag at IRQ-Offset with the previous value
								TimelineTag t1 = null;
								TimelineTag t2 = null;
								// Looks up the level at IRQ in plus the shift, which is the point
								// that becomes the block start once the tags move back.
								TleNewTagInfo info = m_view.GetNewTagInfoAtIRQ(_block, (uint)(_offsetIRQ + _block.IRQIn.ToIRQWithDate()), out t1, out t2);
								short firstTagVol = TimeLineUtil.ByteParamToShort(_listTags[0].Param, 0);
								// Inserts the interpolated level when nothing precedes that point
								// and the first volume is not zero, or when that point lies
								// between two tags.
								if (((t1 == null) && (firstTagVol != 0)) || ((t1 != null) && (t2 != null)))
								{
									/// nothing before the first adivo tag.
									/// default vol is not 0
									/// So we add a level tag.
									newIRQ = new TimeCode(m_TimeLine.Format);
									newIRQ.SetIRQ(_offsetIRQ + _block.IRQIn.ToIRQWithDate());
									volume = info.ParamValue;
									m_controller.PerformInsertTagAudioLevel(_block, info.GetAbsoluteTimeCode(m_TimeLine.Format), _block.Track, volume / 100.0f, false);
								}
								else if ((t1 != null) && (t2 == null))
								{
									/// No tag found after the blockin tag.
									/// We take the first tag volume
									/// and set a tag at blockin tag with the first tag value
									newIRQ = new TimeCode(m_TimeLine.Format);
									newIRQ.SetIRQ(_offsetIRQ + _block.IRQIn.ToIRQWithDate());
									volume = TimeLineUtil.ByteParamToShort(_listTags[_listTags.Count - 1].Param, 0);
									m_controller.PerformInsertTagAudioLevel(_block, info.GetAbsoluteTimeCode(m_TimeLine.Format), _block.Track, volume / 100.0f, false);
								}
							}
						}
					}
					// ShiftTag may delete tags through DeleteTags, and _listTags can be one of the
					// element's own lists. Iterating a separate copy keeps those deletions from
					// disturbing the loop.
					List<TimelineTag> tagsToShift = new List<TimelineTag>();
					foreach (TimelineTag tag in _listTags)
					{
						tagsToShift.Add(tag);
					}
					if (!_negative)
					{
						/// Forward case
						for (int i = tagsToShift.Count - 1; i >= 0; i--)
						{
							TimelineTag tag = tagsToShift[i];
							ShiftTag(_block, tag, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, _OutPointToConsiderAsBounds, _fromCommand, _type);
						}
					}
					else
					{
						/// Backward case
						List<TimelineTag> fadesToDelete = new List<TimelineTag>();
						TimelineTag lastTagFade = null;
						for (int i = 0; i < tagsToShift.Count; i++)
						{
							TimelineTag tag = tagsToShift[i];
							/// If its a fade tag and the offset is positive, then it means a fade tag has been pushed
							/// to itself.
							/// In this case, we will conserve the latest fade tag on
							/// IN point
							if (_type == TimeLineConstants.TagType.Swap)
							{
								TimeCode tocompare = new TimeCode(m_TimeLine.Format);
								// The difference may go below zero, so its magnitude is stored
								// with the TimeCode's negative flag set.
								long result = ((int)_block.TC2IRQ(_block.TCIn + tag.Offset.Value) - (int)_offsetIRQ);
								tocompare.SetIRQ((uint)Math.Abs(result));
								if(result < 0)
                                    tocompare.SetNegative(true);

                                TimeCode irq = _block.IRQIn;
								if (TimeCode.IsSE(tocompare, irq))
								{
									tag.Offset.Value = 0;
									if(lastTagFade != null)
										fadesToDelete.Add(lastTagFade);
									lastTagFade = tag;
								}
							}
							// A pinned tag now has offset 0. Outside GroupMakeSimilar, ShiftTag
							// leaves offset-0 swap tags untouched, so the pinned tag stays at the
							// start.
							ShiftTag(_block, tag, _offsetIRQ, _negative, _deleteTagIfOutsideOfBounds, _OutPointToConsiderAsBounds, _fromCommand, _type);
						}
						// Queued duplicates are removed only after the loop, through the
						// two-argument DeleteTags overload, so the list being walked stays intact.
						foreach (TimelineTag t in fadesToDelete)
						{
							DeleteTags(new TleTagSelection[] { new TleTagSelection(t, _block) }, false);
						}
					}
					if (restoreVolume)
					{
						// Reinserts the remembered start level at its original IRQ with its saved
						// volume, converted to a fraction by dividing by 100.
						m_controller.PerformInsertTagAudioLevel(_block, newIRQ, _block.Track, volume / 100.0f, false);
						/// If there is just one fade at offset 0, and the volume after it is 0, then must remove tag to avoid CSW warning
						short param0 = -1;
						short param1 = -2;
						if (tagsToShift.Count > 1)
						{
							param0 = TimeLineUtil.ByteParamToShort(tagsToShift[0].Param, 0);
							param1 = TimeLineUtil.ByteParamToShort(tagsToShift[1].Param, 0);
						}
						// The first tag now sitting exactly at the shift offset is the one moved
						// from offset 0. It is deleted when it is alone, or when the next tag
						// holds the same volume. For example, with a shift of 20, tags at 20 and
						// 50 both at volume 80 drop the one at 20.
						if (((tagsToShift.Count == 1) && ((int)tagsToShift[0].Offset == (int)_offsetIRQ)) ||
							((tagsToShift.Count > 1) && ((int)tagsToShift[0].Offset == (int)_offsetIRQ) && (param0 == param1)))
						{
							m_controller.PerformDeleteTagAudioLevel(_block, new TimelineTag[] { tagsToShift[0] }, false, false);
						}
					}
				}
				return TleReturnFlag.Success;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return TleReturnFlag.Fail;
		}

		/// <summary>
		/// Moves one tag by _offsetIRQ fields. It converts the tag's TC-based offset to an IRQ,
		/// adds or subtracts the shift, converts back, and takes the signed difference from the
		/// block's TC in. The tag's type decides the bounds and whether it is deleted or kept. A
		/// null tag, or a type with no branch, still returns Success.
		/// </summary>
		private TleReturnFlag ShiftTag(TleBlock _block, TimelineTag _tag, uint _offsetIRQ, bool _negative, bool _deleteTagIfOutsideOfBounds, TimeCode _OutPointToConsiderAsBounds, Commands.TimeLineCommand.CommandType? _fromCommand, TimeLineConstants.TagType _type)
		{
			try
			{
				if (_tag != null)
				{
					if (_type == TimeLineConstants.TagType.LevelIn)
					{
						/// tag tocompare must always base from block 0
						int tocompare;
						TimeCode irqDiff;
						if (_negative)
						{
							irqDiff = new TimeCode(m_TimeLine.Format);
							irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value, true) - _offsetIRQ);
							irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC( irqDiff.ToIRQWithDate(), false), _block.TCIn);
							// The offset is signed. A negative TimeCode difference yields a
							// negative tocompare, which the bound check below treats as before the
							// block start.
							tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
						}
						else
						{
							irqDiff = new TimeCode(m_TimeLine.Format);
							irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn +_tag.Offset.Value, true) + _offsetIRQ);
							irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC( irqDiff.ToIRQWithDate(), false), _block.TCIn);
							tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
						}
						
						/// Check out of bounds
						if ((tocompare < 0) || (tocompare > _block.FieldDuration.ToIRQWithDate()))
						{
							DeleteTags(new TleTagSelection[] { new TleTagSelection(_tag, _block) }, false);
						}
						else
						{
							_tag.Offset.Value = tocompare;
							// Every kept tag is rebased onto the block's current IRQ in.
							_tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
						}
					}
					else if (_type == TimeLineConstants.TagType.Swap)
					{
                        // For GroupMakeSimilar, a forward shift moves every swap tag, including
                        // offset 0. A backward shift leaves offset-0 tags alone. No tag is deleted
                        // in either direction.
                        if (_fromCommand != null && _fromCommand == Commands.TimeLineCommand.CommandType.GroupMakeSimilar)
                        {
                            if (_negative)
                            {
                                if (_tag.Offset.Value != 0)
                                {
                                    TimeCode irqDiff = new TimeCode(m_TimeLine.Format);
                                    irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value) - _offsetIRQ);
                                    irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC(irqDiff.ToIRQWithDate()), _block.TCIn);
                                    int tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
                                    _tag.Offset.Value = tocompare;
                                    _tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
                                }
                            }
                            else
                            {
                                TimeCode irqDiff = new TimeCode(m_TimeLine.Format);
                                irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value) + _offsetIRQ);
                                irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC(irqDiff.ToIRQWithDate()), _block.TCIn);
                                int tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
                                _tag.Offset.Value = tocompare;
                                _tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
                            }
                        }
                        else
                        {
                            // Outside GroupMakeSimilar, swap tags at offset 0 never move. A
                            // shifted tag that ends before the block start is deleted, and there
                            // is no upper bound check.
                            if (_tag.Offset.Value != 0)
                            {
                                int tocompare;
                                if (_negative)
                                {
                                    TimeCode irqDiff = new TimeCode(m_TimeLine.Format);
                                    irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value) - _offsetIRQ);
                                    irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC(irqDiff.ToIRQWithDate()), _block.TCIn);
                                    tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
                                }
                                else
                                {
                                    TimeCode irqDiff = new TimeCode(m_TimeLine.Format);
                                    irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value) + _offsetIRQ);
                                    irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC(irqDiff.ToIRQWithDate()), _block.TCIn);
                                    tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
                                }
                                if (tocompare < 0)
                                {
                                    DeleteTags(new TleTagSelection[] { new TleTagSelection(_tag, _block) }, false);
                                }
                                else
                                {
                                    _tag.Offset.Value = tocompare;
                                    _tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
                                }
                            }
                        }
					}
					else if (_type == TimeLineConstants.TagType.Gpi || _type == TimeLineConstants.TagType.Locator)
					{
						/// tag tocompare must always base from block 0
						int tocompare;
						TimeCode irqDiff;
						if (_negative)
						{
							irqDiff = new TimeCode(m_TimeLine.Format);
							irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn + _tag.Offset.Value) - _offsetIRQ);
							irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC( irqDiff.ToIRQWithDate()), _block.TCIn);
							tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
						}
						else
						{
							irqDiff = new TimeCode(m_TimeLine.Format);
							irqDiff.SetIRQ(_block.TC2IRQ(_block.TCIn +_tag.Offset.Value) + _offsetIRQ);
							irqDiff = TimeCode.SubTimeCode(_block.IRQ2TC( irqDiff.ToIRQWithDate()), _block.TCIn);
							tocompare = (int)irqDiff.ToIRQWithDate() * (irqDiff.Negative ? -1 : 1);
						}

						// The bound is the block's field duration, unless an out point is given.
						// In that case it is the distance from TC in to that out point.
						uint irqDuration = 0;
						/// Check out of bounds
						if (_OutPointToConsiderAsBounds == null)
						{
							irqDuration = _block.FieldDuration.ToIRQWithDate();
						}
						else
						{
							irqDuration = TimeCode.SubTimeCode(_block.IRQ2TC(_OutPointToConsiderAsBounds.ToIRQWithDate()), _block.TCIn).ToIRQWithDate();
						}
						if (_deleteTagIfOutsideOfBounds)
						{
							// The bound itself is excluded here, unlike for level tags. A tag
							// landing exactly on the duration or out point is deleted.
							if ((tocompare < 0) || (tocompare >= irqDuration))
							{
								DeleteTags(new TleTagSelection[] { new TleTagSelection(_tag, _block) }, false);
							}
							else
							{
								_tag.Offset.Value = tocompare;
								_tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
							}
						}
						else
						{
							// Without the delete flag, the offset is stored as computed, even when
							// it is negative or past the block's end.
							_tag.Offset.Value = tocompare;
							_tag.IRQIn.Value = _block.IRQIn.ToIRQWithDate();
						}
					}
				}
				return TleReturnFlag.Success;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return TleReturnFlag.Fail;
		}
	}
}
