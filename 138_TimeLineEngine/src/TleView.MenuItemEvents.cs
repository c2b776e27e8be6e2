/*
 * Turns the timeline view's context-menu clicks, toolbar buttons, range boxes and the pop-up
 * numeric entry box into calls on m_controller, then repaints the affected area, usually ending
 * with Render. Data reaches the handlers through Tags: menu item Tags carry the targets of a
 * replace or a clip reset, and the numeric box's Tag carries its entry mode. The selected swap
 * tags, locators, GPI tags, blocks and transitions all live in m_controller.TleModeManager.
 * m_FullTrack picks the track that swap and audio-level commands act on. Each handler catches and
 * logs its own exceptions, so none reaches the WinForms message loop. Keyboard shortcuts are
 * switched off while a menu or the numeric box is open and switched back on when it closes.
 */
#region nUsing

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;

using Configuration;

using TimeLineObjects.Commands;

#endregion

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class TleView : UserControl, TimeLine.ITimeLineChild, TleDataClasses.ITLEView
	{
		/// <summary>
		/// Replaces every timeline element held in this menu's Tag dictionary with the entry that
		/// was clicked. The dictionary must be placed in the Tag before the drop-down is used. The
		/// clicked entry's Tag picks the controller overload: an AssetItem replaces by its
		/// ClipLouthID value, and a SourceItem replaces by the item itself.
		/// </summary>
		private void mitReplaceBToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				// The Tag must be a dictionary and the clicked entry must carry a Tag. If any
				// check fails, the handler returns without doing anything.
				if (mitReplaceBToolStripMenuItem.Tag != null && mitReplaceBToolStripMenuItem.DropDownItems.Count > 0 && e.ClickedItem != null && e.ClickedItem.Tag != null && mitReplaceBToolStripMenuItem.Tag is System.Collections.Generic.Dictionary<string, IpdDataObject.TimelineElem>)
				{
					// Only the dictionary values are collected, in enumeration order; the keys are
					// not used.
					System.Collections.Generic.List<IpdDataObject.TimelineElem> selectedElems = new System.Collections.Generic.List<IpdDataObject.TimelineElem>();
					if (e.ClickedItem.Tag is IpdDataObject.AssetItem)
					{
						IpdDataObject.AssetItem ai = (IpdDataObject.AssetItem)e.ClickedItem.Tag;
						foreach(System.Collections.Generic.KeyValuePair<string, IpdDataObject.TimelineElem> d in (System.Collections.Generic.Dictionary<string, IpdDataObject.TimelineElem>)mitReplaceBToolStripMenuItem.Tag)
						{
							selectedElems.Add(d.Value);
						}

						m_controller.PerformReplaceBy(selectedElems, ai.ClipLouthID.Value);
					}
					else if (e.ClickedItem.Tag is IpdDataObject.SourceItem)
					{
						IpdDataObject.SourceItem si = (IpdDataObject.SourceItem)e.ClickedItem.Tag;
						foreach(System.Collections.Generic.KeyValuePair<string, IpdDataObject.TimelineElem> d in (System.Collections.Generic.Dictionary<string, IpdDataObject.TimelineElem>)mitReplaceBToolStripMenuItem.Tag)
						{
							selectedElems.Add(d.Value);
						}

						// A clicked Tag that is neither an AssetItem nor a SourceItem falls
						// through both branches, and no replacement happens.
						m_controller.PerformReplaceBy(selectedElems, si);
					}
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Selects on the timeline every block that comes from the clicked source. The controller
		/// maps the source item to media numbers, and SelectBlock marks the matching blocks in the
		/// model's timeline. Effects are redrawn as well as tracks, and then the view is rendered.
		/// </summary>
		private void mitSelectCameraToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				if (e.ClickedItem.Tag is IpdDataObject.SourceItem)
				{
					IpdDataObject.SourceItem _srcItem = (IpdDataObject.SourceItem)e.ClickedItem.Tag;
					
					System.Collections.Generic.List<int> _mediaNums = m_controller.ITimeLineController.GetMediaItemsFromSourceItem(_srcItem);

					m_controller.TleModeManager.SelectBlock(_mediaNums, m_model.TimeLine, true);
					
					RedrawTimeLineAndTracks();
					RedrawEffects();
					Render();
				}
			}
			catch (Exception _e)
			{ 				
				Log.CLog.Log.AddException(m_LogType, _e);}
		}

		/// <summary>
		/// Insert/Modify/Delete Swap
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitAddSwapZoom_Click(object sender, EventArgs e)
		{
			// One handler serves five zoom-area menu items, and the branch is chosen by comparing
			// sender with each item.
			try
			{
				int audioTrackCount, numChannels, maxAudioChanID;

				if (sender == mitAddSwapZoom)			// InsertSWAP
				{
					// Fills the audio track count, highest channel ID and channel count for
					// m_FullTrack; the dialog receives all three.
					TleModel.GetTrackMonos(m_FullTrack, out audioTrackCount, out maxAudioChanID, out numChannels);					
					
					// Checks whether a transition sits at the IN or OUT mark, and separately at
					// the now line, before the dialog opens; both results go to the dialog.
					bool hasTransitionAtMarks = m_model.TimeLine.HasTransitionAtIRQ(m_model.TimeLine.MarkINTC, m_FullTrack) || m_model.TimeLine.HasTransitionAtIRQ(m_model.TimeLine.MarkOUTTC, m_FullTrack);
					bool hasTransitionAtNowLine = m_model.TimeLine.HasTransitionAtIRQ(m_model.TimeLine.NowLineTC, m_FullTrack);

					AudioMatrixForm frm = new AudioMatrixForm(m_FullTrack, numChannels, audioTrackCount, maxAudioChanID, false,
						m_model.TimeLine.HasMarks(TleController.MinClipLength), hasTransitionAtMarks, hasTransitionAtNowLine);

					if (frm.ShowDialog() == DialogResult.OK)
					{
						TimeCode tcIn, tcOut;

						// In marks mode the swap spans MarkIN to MarkOUT. Otherwise it is a single
						// point at the now line, and tcOut stays null, which is what later selects
						// the cursor insert.
						if (frm.BetweenMarks)
						{
							tcIn = m_model.TimeLine.MarkINTC;
							tcOut = m_model.TimeLine.MarkOUTTC;
						}
						else
						{
							tcIn = m_model.TimeLine.NowLineTC;
							tcOut = null;
						}

						TleDataClasses.TleBlock blockB_In;
						TleDataClasses.TleBlock blockB_Out = null;

						// The block under tcIn on the full track is the block the swap starts in.
						TleDataClasses.TleBlock blockA = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(tcIn, out blockB_In );

						if (tcOut != null)
						{
							// The block at the OUT mark is looked up only in marks mode; in cursor
							// mode blockB_Out stays null.
							blockB_Out = m_model.TimeLine.TrackList[m_FullTrack].GetBlockAtTC(tcOut, out blockB_In);
						}
						
						// A swap needs a real clip at tcIn: a block with an element that is not a
						// black clip. Anything else shows the invalid-swap error.
						if (blockA != null && blockA.Elem != null && !blockA.IsBlackClip)
						{
							// In cursor mode a null blockB_Out passes this check. In marks mode
							// the block at OUT must also carry an element.
							if (blockB_Out == null || (blockB_Out != null && blockB_Out.Elem != null))
							{
								if (tcOut == null)			// insert Swap at cursor pos
								{
									m_controller.PerformInsertTagSwap(blockA, tcIn, m_FullTrack, frm.BuildTagParams(), true, true, false);
								}
								else if (blockB_Out != null && blockB_Out.Elem != null) // insert Swap between 2 marks
								{
									// delete tracks?
									if (frm.Overwrite)
									{
										if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(
											this,
											JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_DELETESWAPINOUTQUESTION"),
											JallaDex.JallaDex.RessourceManager.GetString("WARNING"),
											MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
										{
											m_controller.PerformInsertTagSwapBetweenMarks(tcIn, tcOut, m_FullTrack, frm.BuildTagParams(), frm.SwapMixDuration, true);
										}
									}
									else 
									{
										m_controller.PerformInsertTagSwapBetweenMarks(tcIn, tcOut, m_FullTrack, frm.BuildTagParams(), frm.SwapMixDuration, false );
									}
								}

								// Every path disposes the dialog explicitly, because a form shown
								// with ShowDialog is not disposed when it closes.
								frm.Dispose();
							}
							else
							{
								frm.Dispose();

								TORVOLINMessageBox.ZensaRo.MessageBox.Show(
									this,
									ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDSWAP"),
									JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
									MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else
						{
							frm.Dispose();

							TORVOLINMessageBox.ZensaRo.MessageBox.Show(
								this,
								ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_INVALIDSWAP"),
								JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

						// Repaints after any OK, whether the swap was inserted or an error was
						// shown.
						RedrawTimeLineAndTracks();
						Render();
					}
					else
					{
						frm.Dispose();
					}
				}
				else if (sender == mitModifySwapZoom)		// Modify Swap
				{
					// Modify opens the dialog with the Param bytes of the first selected swap tag,
					// and the result is applied to every selected swap tag.
					IpdDataObject.TimelineTag swapTagParam = null;
					TleDataClasses.TleBlock block;
					bool firstCommand = true;

					// With nothing selected, the handler returns before any dialog opens.
					if (m_controller.TleModeManager.SelectedSwapTags.Length < 1) return;

					bool hasTransitionAtNowLine = m_model.TimeLine.HasTransitionAtIRQ(m_controller.TleModeManager.SelectedSwapTags);

					TleModel.GetTrackMonos(m_FullTrack, out audioTrackCount, out maxAudioChanID, out numChannels);

					swapTagParam = m_controller.TleModeManager.SelectedSwapTags[0].tag;
					AudioMatrixForm frm = new AudioMatrixForm(swapTagParam.Param, numChannels, audioTrackCount, maxAudioChanID, false, false, hasTransitionAtNowLine);

					if (frm.ShowDialog() == DialogResult.OK)
					{
						foreach (TleDataClasses.TleTagSelection sel in m_controller.TleModeManager.SelectedSwapTags)
						{
							block = sel.block;

							// Selections whose block has no element, or whose block is the last
							// one (IsLastBC), are skipped.
							if (block != null && block.Elem != null && !block.IsLastBC)
							{
								// Every update gets a buffer of exactly TAG_MAX_PARAM_SIZE bytes
								// holding the tag's current parameters. Bytes at or past the
								// length of this tag's own Param array are zero.
								byte[] saveParam = new byte[IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE];
								for (int i = 0; i < IpdDataObject.TimelineTag.TAG_MAX_PARAM_SIZE; i++)
								{
									if (i < sel.tag.Param.Length)
									{
										saveParam[i] = sel.tag.Param[i];
									}
									else
									{
										saveParam[i] = 0;
									}
								}

								// A single tag is updated as one command. With several tags, each
								// update is flagged as part of a group, and only the first update
								// actually issued gets firstCommand true. For example, three valid
								// tags give calls with (true, true), (true, false), (true, false),
								// and then one EndMultipleCommand closes the group.
								if (m_controller.TleModeManager.SelectedSwapTags.Length == 1)
								{
									m_controller.PerformUpdateTagSwap(block, sel.tag, frm.BuildTagParams(), saveParam, false, true);
								}
								else
								{
									m_controller.PerformUpdateTagSwap(block, sel.tag, frm.BuildTagParams(), saveParam, true, firstCommand);
									firstCommand = false;
								}
							}
						}

						if (m_controller.TleModeManager.SelectedSwapTags.Length > 1)
						{
							m_controller.ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
						}
					}

					// The dialog is disposed, and the view repainted, whether the dialog returned
					// OK or not.
					frm.Dispose();

					RedrawTimeLineAndTracks();
					Render();
				}
				else if (sender == mitDeleteSwapZoom) // Delete Swap
				{
					// Deletion is handed to the controller together with the selected swap tags
					// and a localized label.
					m_controller.DeleteSelectedTags(m_controller.TleModeManager.SelectedSwapTags, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_SWAPPOINTS"));
				}
				else if (sender == mitSettingsZoom)			// Settings ... 
				{
				}
				else if (sender == mitFitToContentZoom)  // Fit into View menu entry clicked
				{
					// The Fit into View entry only rescales the view; no timeline data changes.
					FitIntoView();
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// Adds a locator at the now line. A track is offered only if its block at that position
        /// exists, is not black, is online and passes Is100PC. The dialog chooses the track, colour
        /// and description. A locator that would land on the exact now-line position of an existing
        /// one is refused with an error instead of inserted.
        /// </summary>
        public void AddLocator()
        {
            try
            {
                TimeCode tcAt = m_model.TimeLine.NowLineTC;
                TleDataClasses.TleBlock blockCurrentCursor;

                System.Collections.Generic.List<int> availableTracks = new System.Collections.Generic.List<int>();
                foreach (TleDataClasses.TleTrack tr in m_model.TimeLine.TrackList)
                {
                    blockCurrentCursor = tr.GetBlockAtTC(tcAt);
                    // GetBlockAtTC is called without the out argument here, so only the block
                    // under tcAt is used.
                    if (blockCurrentCursor != null && !blockCurrentCursor.IsBlackClip && blockCurrentCursor.Online && blockCurrentCursor.Is100PC()) availableTracks.Add(tr.Num);
                }

                if (availableTracks.Count > 0)
                {
                    // The dialog receives the qualifying tracks and the total track count.
                    LocatorForm frm = new LocatorForm(TimeLineObjects.TimeLineUtil.ToTracks(availableTracks), m_model.TimeLine.TrackList.Count);
                    ScreenManager.ScreenManager.SetFormLocation(frm, this.ParentForm);
                    if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
                    {
                        // The block is looked up again on the track chosen in the dialog, at the
                        // same now-line position.
                        TleDataClasses.TleBlock clipToAdd = m_model.TimeLine.TrackList[frm.NewSettings.Track].GetBlockAtTC(tcAt);

                        System.Drawing.Color temp = frm.NewSettings.Color;
                        string desc = frm.NewSettings.Description;

                        // Creates the locator list on first use, so the duplicate scan below
                        // always has a list to enumerate.
                        if (clipToAdd.Elem.Locators == null) clipToAdd.Elem.Locators = new System.Collections.Generic.List<IpdDataObject.TimelineTag>();
                        bool alreadyPresent = false;
                        TimeCode tempTC;
                        // Each existing locator's position is rebuilt as the clip's TCIn plus the
                        // tag Offset, converted through TC2IRQ into a timecode in the timeline
                        // format, and compared with tcAt. The scan does not stop at the first
                        // match.
                        foreach (IpdDataObject.TimelineTag tag in clipToAdd.Elem.Locators)
                        {
                            tempTC = new TimeCode(m_model.TimeLine.Format);
                            tempTC.SetIRQ(clipToAdd.TC2IRQ(clipToAdd.TCIn + tag.Offset));
                            if (tempTC == tcAt)
                            {
                                alreadyPresent = true;
                            }
                        }
                        if (!alreadyPresent)
                        {
                            m_controller.PerformInsertLocator(clipToAdd, tcAt, temp, desc);
                        }
                        else
                        {
                            // A duplicate is reported through the controller's SetError with a
                            // literal message, not through a message box.
                            m_controller.ITimeLineController.SetError("Locator already present at specified position");
                        }
                    }
                    frm.Dispose();
                }
                else
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                        this,
                        ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOSUITABLETRACK").Replace("GPI","locator"),
                        JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Repaints even when no track qualified.
                RedrawTimeLineAndTracks();
                Render();
            }
            catch (Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

		/// <summary>
		/// Insert/Modify/Delete Locator
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitAddLoc_Click(object sender, EventArgs e)
		{
			// One handler serves the add, modify and delete items for both locators and GPIs,
			// dispatched by sender.
			try 
			{ 
				TimeCode tcAt = m_model.TimeLine.NowLineTC;
				panelRender.PointToClient(((ToolStripMenuItem)sender).Owner.Location);

				if (sender == mitAddLoc)
				{
                    AddLocator();
				}
				else if (sender == mitModLoc)
				{
					// The dialog opens on all selected locators; its Has* flags say which of
					// track, colour and description should be applied.
					LocatorForm frm = new LocatorForm(m_controller.TleModeManager.SelectedLocators, m_model.TimeLine.TrackList.Count);
					ScreenManager.ScreenManager.SetFormLocation(frm, this.ParentForm);
					// The owner here is the static FormMatrix, while the add paths use ParentForm.
					if (frm.ShowDialog(RenlaNix.StaticMatrixFunction.FormMatrix) == DialogResult.OK)
					{
						System.Drawing.Color temp = frm.NewSettings.Color;
						string desc = frm.NewSettings.Description;

						// The timeline is backed up once before the whole batch of updates.
						m_controller.PerformTimeLineBackup();

						bool multiple = m_controller.TleModeManager.SelectedLocators.Length > 1;
						for (int i = 0; i < m_controller.TleModeManager.SelectedLocators.Length; i++)
						{
							int newTrack = frm.NewSettings.HasTrack? frm.NewSettings.Track : m_controller.TleModeManager.SelectedLocators[i].block.Track;
							// Only the first locator (i == 0) starts the command group when
							// several are edited; for two locators, the calls pass (true, true)
							// and then (true, false).
							m_controller.PerformUpdateLocator(m_controller.TleModeManager.SelectedLocators[i].block, m_controller.TleModeManager.SelectedLocators[i].tag, frm.NewSettings.Color, frm.NewSettings.Description, frm.NewSettings.Track, frm.NewSettings.HasTrack, frm.NewSettings.HasColor, frm.NewSettings.HasDescription, false, multiple, i == 0);
						}
						if (multiple)
						{
							m_controller.ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
						}
					}
					frm.Dispose();

					RedrawTimeLineAndTracks();
					Render();
				}
				else if (sender == mitDelLoc)
				{
					// Locators are deleted with a literal label, while swaps and GPIs use
					// localized strings.
					m_controller.DeleteSelectedTags(m_controller.TleModeManager.SelectedLocators, "locators");
				}
				else if (sender == mitAddGpi) // add GPI
				{
					// Adding a GPI follows the same flow as AddLocator. It uses the same
					// qualifying test for tracks, but reads and writes the clip's TagsGPI list,
					// and its dialog also receives the GPI outputs and the timeline format.
					TleDataClasses.TleBlock clipToAdd;
	
					System.Collections.Generic.List<int> availableTracks = new System.Collections.Generic.List<int>();
					foreach (TleDataClasses.TleTrack tr in m_model.TimeLine.TrackList)
					{
						clipToAdd = tr.GetBlockAtTC(tcAt);
						if (clipToAdd != null && !clipToAdd.IsBlackClip && clipToAdd.Online && clipToAdd.Is100PC())
						{
							availableTracks.Add(tr.Num);
						}
					}
					if (availableTracks.Count > 0)
					{
						GPIForm frm = new GPIForm(TimeLineObjects.TimeLineUtil.ToTracks(availableTracks), m_model.TimeLine.TrackList.Count, m_controller.ITimeLineController.GetGPIOut(), m_model.TimeLine.Format);
						ScreenManager.ScreenManager.SetFormLocation(frm, this.ParentForm);
						if (frm.ShowDialog(this.ParentForm) == DialogResult.OK)
						{
							TleDataClasses.TleClipGPI clipGpi = frm.NewSettings.GetClipGPI();

							// The target track comes from the GPI settings built by the dialog.
							clipToAdd = m_model.TimeLine.TrackList[clipGpi.Track].GetBlockAtTC(tcAt);

							if (clipToAdd.Elem.TagsGPI == null) clipToAdd.Elem.TagsGPI = new System.Collections.Generic.List<IpdDataObject.TimelineTag>();
							bool alreadyPresent = false;
							TimeCode tempTC;
							// Runs the same duplicate test as for locators: TCIn plus Offset,
							// mapped through TC2IRQ, is compared with the now line.
							foreach (IpdDataObject.TimelineTag tag in clipToAdd.Elem.TagsGPI)
							{
								tempTC = new TimeCode(m_model.TimeLine.Format);
								tempTC.SetIRQ(clipToAdd.TC2IRQ(clipToAdd.TCIn + tag.Offset));
								if (tempTC == tcAt)
								{
									alreadyPresent = true;
								}
							}
							if (!alreadyPresent)
							{
								m_controller.PerformInsertTagGPI(clipToAdd, tcAt, clipGpi);
							}
							else
							{
								m_controller.ITimeLineController.SetError("GPI already present at specified position");
							}
						}
						frm.Dispose();
					}
					else
					{
						TORVOLINMessageBox.ZensaRo.MessageBox.Show(
							this,
							ErrorManager.CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_NOSUITABLETRACK"),
							JallaDex.JallaDex.RessourceManager.GetString("ERROR"),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
	
					RedrawTimeLineAndTracks();
					Render();
				}
				else if (sender == mitModGpi)			// Modify GPI
				{
					// Modifying GPIs opens the dialog on all selected GPI tags. The HasTrack,
					// HasType, HasNum and HasDur flags choose which settings from clipGpi are
					// applied to each tag.
					GPIForm frm = new GPIForm(m_controller.TleModeManager.SelectedGPITags, m_model.TimeLine.TrackList.Count, m_controller.ITimeLineController.GetGPIOut(), m_model.TimeLine.Format);
					ScreenManager.ScreenManager.SetFormLocation(frm, this.ParentForm);
					if (frm.ShowDialog(RenlaNix.StaticMatrixFunction.FormMatrix) == DialogResult.OK)
					{
						TleDataClasses.TleClipGPI clipGpi = frm.NewSettings.GetClipGPI();

						// One backup covers the whole batch, and a multi-tag edit ends with
						// EndMultipleCommand.
						m_controller.PerformTimeLineBackup();

						bool multiple = m_controller.TleModeManager.SelectedGPITags.Length > 1;
						for (int i = 0; i < m_controller.TleModeManager.SelectedGPITags.Length; i++)
						{
							int newTrack = frm.NewSettings.HasTrack ? clipGpi.Track : m_controller.TleModeManager.SelectedGPITags[i].block.Track;
							m_controller.PerformUpdateTagGPI(m_controller.TleModeManager.SelectedGPITags[i].block, m_controller.TleModeManager.SelectedGPITags[i].tag, clipGpi, frm.NewSettings.HasTrack, frm.NewSettings.HasType, frm.NewSettings.HasNum, frm.NewSettings.HasDur, false, multiple, i == 0);
						}

						if (multiple)
						{
							m_controller.ITimeLineController.AddCommand(new EndMultipleCommand(), false, false);
						}
					}
					frm.Dispose();

					RedrawTimeLineAndTracks();
					Render();
				}
				else if (sender == mitDelGpi)			// Delete GPI
				{
					m_controller.DeleteSelectedTags(m_controller.TleModeManager.SelectedGPITags, JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_VIEW_GPI"));
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Settings for audio area
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mitFitAudio_Click(object sender, EventArgs e)
		{
			try 
			{ 
				// Reset track removes audio-level tags on the full track from TimeCode.Empty to
				// TimeCode.MaxValue, so the range covers the whole track.
				if (sender == mitResetTrack)	// reset track
				{
					m_controller.PerformDeleteTagsAudioLevelBetweenMarks(m_FullTrack, TimeCode.Empty, TimeCode.MaxValue, true);

					RedrawFullTrack(m_FullTrack);
					Render();
				}
				else if (sender == mitResetClip)	// reset clip
				{
					// Reset clip works on the block stored in the menu item's Tag. A missing Tag
					// only logs an error, and the track is still redrawn.
					if (mitResetClip.Tag != null && mitResetClip.Tag is TleDataClasses.TleBlock)
					{
						TleDataClasses.TleBlock blk = (TleDataClasses.TleBlock)mitResetClip.Tag;

						m_controller.PerformDeleteTagsAudioLevelFromBlock(blk);
					}
					else
					{
						Log.CLog.Log.AddError(m_LogType, "mitFitAudio_Click> mitResetClip.Tag is not valid!");
					}

					RedrawFullTrack(m_FullTrack);
					Render();
				}
				else if (sender == mitResetAll)	// reset all
				{
					// Reset all acts only between the IN and OUT marks, and only when HasMarks
					// accepts them against MinClipLength; otherwise it just redraws.
					if (m_model.TimeLine.HasMarks(TleController.MinClipLength))
					{
						m_controller.PerformDeleteTagsAudioLevelBetweenMarks(m_FullTrack, m_model.TimeLine.MarkINTC, m_model.TimeLine.MarkOUTTC, true);
					}

					RedrawFullTrack(m_FullTrack);
					Render();
				}
				else if (sender == mitFitAudio)
				{
					FitIntoView();
				}
				else if (sender == mitSettingsAudio)
				{
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Min or max numeric_updown changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numMax_ValueChanged(object sender, EventArgs e)
		{
			// The min and max boxes share this handler, and each change stores both values as X =
			// min and Y = max for the full track. It writes only when the sender's Tag is boolean
			// true and the range array has an entry for m_FullTrack. The track is redrawn either
			// way.
			try
			{
				if (sender is NumericUpDown)
				{
					NumericUpDown rangeBox = (NumericUpDown)sender;

					if (rangeBox.Tag is bool && ((bool)rangeBox.Tag) && this.AudioRangesPerTrack != null && this.AudioRangesPerTrack.Length > m_FullTrack)
					{
						this.AudioRangesPerTrack[m_FullTrack].X = (int)numMin.Value;
						this.AudioRangesPerTrack[m_FullTrack].Y = (int)numMax.Value;
					}

					RedrawFullTrack(m_FullTrack);
					Render();
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Steps the audio level on the full track, but nothing happens while m_LockMouse is set.
		/// It needs a full track in AudioLevel mode; otherwise only an error is logged.
		/// </summary>
		private void btnPlus_Click(object sender, EventArgs e)
		{
			if (m_LockMouse) return;

			try 
			{ 
				if (m_FullTrack != -1 && m_FullTrackMode == TleDataClasses.TleFullTrackMode.AudioLevel)
				{
					float incr;

					// Holding Shift gives a fine step of 0.1 instead of 1. For example, Shift with
					// the minus button gives -0.1.
					if (sender == btnPlus)
					{
						if ( (ModifierKeys & Keys.Shift) == Keys.Shift )
						{
							incr = 0.1f;
						}
						else
						{
							incr = 1;
						}
					}
					else
					{
						if ( (ModifierKeys & Keys.Shift) == Keys.Shift )
						{
							incr = -0.1f;
						}
						else
						{
							incr = -1;
						}
					}

					m_controller.PerformIncrementTagAudioLevel(m_FullTrack, incr);

					RedrawFullTrack(m_FullTrack);
					Render();
				}
				else
				{
					Log.CLog.Log.AddError(m_LogType, "btnPlus_Click invoked with FullTrack == " + m_FullTrack + " and FullTrackMode == " + m_FullTrackMode);
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Turns shortcuts back on when the menu closes, pairing with mnuAVH_Opening.
		/// </summary>
		public void mnuAVH_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			m_controller.ITimeLineController.enableShortcuts(true);
		}

		/// <summary>
		/// Turns shortcuts off while the menu is open, so keys typed in it do not trigger timeline
		/// commands.
		/// </summary>
		public void mnuAVH_Opening(object sender, CancelEventArgs e)
		{
			m_controller.ITimeLineController.enableShortcuts(false);
		}

		/// <summary>
		/// Both toggle buttons share this handler: the sender chooses locator or GPI mode, and both
		/// selections are then cleared.
		/// </summary>
		private void btnSelectGPI_Click(object sender, EventArgs e)
		{
			try
			{
				LocatorsGpiSwitcher(sender == btnSelectLocators);

				m_controller.TleModeManager.ClearSelectedGPITags();
				m_controller.TleModeManager.ClearSelectedLocators();

				RedrawTimeLine();
				Render();
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Keeps the two buttons mutually exclusive and records the choice in
		/// m_LocatorsGpiSwitcherValue, where true means locators.
		/// </summary>
		private void LocatorsGpiSwitcher(bool _locators)
		{
			try
			{
				if (_locators)
				{
					btnSelectGPI.Checked = false;
					btnSelectLocators.Checked = true;
					m_LocatorsGpiSwitcherValue = true;
				}

				else
				{
					btnSelectGPI.Checked = true;
					btnSelectLocators.Checked = false;
					m_LocatorsGpiSwitcherValue = false;
				}
			}
			catch (Exception _e)
			{
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}
		/// <summary>
		/// Called when the min max fields are entered
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numMin_Enter(object sender, EventArgs e)
		{
			// Shortcuts are paused through StaticMatrixFunction.matrix while a range box has
			// focus, so typed digits go to the box.
			try
			{
				StaticMatrixFunction.matrix.DeactivateShortcut();
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Called when the min max fields are left
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void numMin_Leave(object sender, EventArgs e)
		{
			try
			{
				// Restores the shortcuts that numMin_Enter paused.
				StaticMatrixFunction.matrix.ActivateShortcut();
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Enter applies the trimmed text through PerformNumPad in the mode stored in the Tag, then
		/// hides the box. Escape only hides it. In the Position, SelectedBlock and Transition
		/// modes, only digits and Backspace are allowed, and colons are inserted automatically.
		/// Other modes receive keys without filtering.
		/// </summary>
		private void textBoxNumPad_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
				{
					PerformNumPad(textBoxNumPad.Text.Trim(), (TleDataClasses.NumPadMode)this.textBoxNumPad.Tag);                        
					textBoxNumPad.Visible = false;
				}
				else if (e.KeyCode == Keys.Escape)							// escape pressed => exit numpad
				{
					textBoxNumPad.Visible = false;
				}
				else if ((TleDataClasses.NumPadMode)this.textBoxNumPad.Tag == TleDataClasses.NumPadMode.Position || 
					(TleDataClasses.NumPadMode)this.textBoxNumPad.Tag == TleDataClasses.NumPadMode.SelectedBlock || 
					(TleDataClasses.NumPadMode)this.textBoxNumPad.Tag == TleDataClasses.NumPadMode.Transition)
				{
					// Backspace with the caret at position 1 is suppressed.
					if (e.KeyCode == Keys.Back && this.textBoxNumPad.SelectionStart == 1)		// backspace pressed while position is 1 => do not allow transition left
					{
						e.SuppressKeyPress = true;
					}
					else if (e.KeyCode == Keys.Back)		// backspace pressed => delete one character before the separator and set new position
					{
						// When Backspace moves the caret onto a colon position, for example from 4
						// to 3 in "123:", the last character is cut here. Because the key press is
						// not suppressed, the text box then deletes the character before the new
						// caret as usual.
						int newPos = this.textBoxNumPad.SelectionStart-1;

						if (newPos == 3 || newPos == 6 || newPos == 9)
						{
							this.textBoxNumPad.Text = this.textBoxNumPad.Text.Substring(0, this.textBoxNumPad.Text.Length-1);
							this.textBoxNumPad.SelectionStart = newPos;
						}
					}
					else if (((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
						||(((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))&& 
						(UserManager.CUserManager.UserShortCut.KeyboardType == KeyboardType.Numeric || (e.Shift))))
					{
						// Colons go in when the caret reaches 3, 6 or 9 at the end of the text, so
						// typing 123456789 gives 123:45:67:89, which is 12 characters and fills
						// MaxLength.
						if (e.KeyCode!=Keys.Back && this.textBoxNumPad.SelectionStart == 3 && this.textBoxNumPad.Text.Length <= 3)
						{
							this.textBoxNumPad.Text += ":";
							this.textBoxNumPad.SelectionStart = 4;
						}
						else if (e.KeyCode!=Keys.Back && this.textBoxNumPad.SelectionStart == 6 && this.textBoxNumPad.Text.Length <= 6)
						{
							this.textBoxNumPad.Text += ":";
							this.textBoxNumPad.SelectionStart = 7;
						}
						else if (e.KeyCode!=Keys.Back && this.textBoxNumPad.SelectionStart == 9 && this.textBoxNumPad.Text.Length <= 9)
						{
							this.textBoxNumPad.Text += ":";
							this.textBoxNumPad.SelectionStart = 10;
						}
                        
					}
					else
					{
						e.SuppressKeyPress = true;
					}
				}
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		private void textBoxNumPad_Leave(object sender, EventArgs e)
		{
			try
			{
				// Re-enables the shortcuts that ShowNumPadBox disabled and hides the box.
				m_controller.ITimeLineController.enableShortcuts(true);
				this.textBoxNumPad.Visible = false;
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Shows the numeric entry box next to what it edits. Shortcuts are switched off first, and
		/// the box is placed according to the mode. The mode is stored in the Tag, where
		/// textBoxNumPad_KeyDown reads it. The box is then cleared, sized and focused, and the
		/// given text is appended.
		/// </summary>
		public void ShowNumPadBox(string _text, TleDataClasses.NumPadMode _mode)
		{
			try
			{
				m_controller.ITimeLineController.enableShortcuts(false);

				if (_mode == TleDataClasses.NumPadMode.Position)				// pos along nowline screen x
				{
					int screenX = m_TleZoom.WorldXToScreenX(m_model.TimeLine.NowLineTC);
					// If the now line is off screen, the box is centred. For example, with a width
					// of 800 the x position becomes 400 before the 4-pixel offset is added.
					if (screenX < 0 || screenX > m_DrawControl.Width)
					{
						screenX = m_DrawControl.Width / 2;  // ok middle
					}
					this.textBoxNumPad.Location = new Point(screenX + 4, m_TleGraphics.TrackAreaStart + 4);
				}
				else if (_mode == TleDataClasses.NumPadMode.SelectedBlock)		// pos along left side of selectedblock screen x
				{
					// Needs at least one selected block; the box sits at the left edge of the
					// first one.
					TleDataClasses.TleBlock selblock = m_controller.TleModeManager.SelectedBlocks[0];
					this.textBoxNumPad.Location = new Point(m_TleZoom.WorldXToScreenX(selblock.IRQIn) + 4, m_TleGraphics.GetTrackOriginFromTrack(selblock.Track) + 4);
				}
				else if (_mode == TleDataClasses.NumPadMode.TransitionCentered)
				{
					this.textBoxNumPad.Location = new Point(10, 10);
				}
				else if (_mode == TleDataClasses.NumPadMode.Transition && m_controller.TleModeManager.SelectedTransitions.Length > 0)
				{
					// Finds the first active track. Its index is used both as the track and as the
					// index into SelectedTransitions.
					int startX = 0, track = 0;
					for(; track < m_model.TimeLine.TrackList.Count && !m_model.TimeLine.TrackList[track].Active; track++)
					{
						// iterate until first active track found
					}

					// Returning here leaves the box's text, Tag and visibility as they were.
					if (track >= m_model.TimeLine.TrackList.Count || track >= m_controller.TleModeManager.SelectedTransitions.Length) return;

					if (m_controller.TleModeManager.TrimMode == TleDataClasses.TleTransitionMode.Slip || m_controller.TleModeManager.TrimMode == TleDataClasses.TleTransitionMode.Slide)
					{
						// Centres the box over the slip/slide block. For example, block edges at
						// 200 and 400 with a width of 80 give 300 - 40 = 260.
						startX = (m_TleZoom.WorldXToScreenX(m_controller.TleModeManager.SelectedTransitions[track].BSlipSlide.IRQIn) + m_TleZoom.WorldXToScreenX(m_controller.TleModeManager.SelectedTransitions[track].BSlipSlide.IRQIn + m_controller.TleModeManager.SelectedTransitions[track].BSlipSlide.IRQDuration))/2 - textBoxNumPad.Width / 2;
					}
					else if (m_controller.TleModeManager.TrimMode == TleDataClasses.TleTransitionMode.Right || m_controller.TleModeManager.TrimMode == TleDataClasses.TleTransitionMode.RightLock)
					{
						// Right trims place the box past the transition-select bitmap, plus an
						// 8-pixel gap.
						startX = m_TleZoom.WorldXToScreenX(m_controller.TleModeManager.SelectedTransitions[track].BRight.IRQIn) + m_TleGraphics.LibraryBitmapTransitionSelect.Width + 4 + 4;
					}
					else if (m_controller.TleModeManager.TrimMode == TleDataClasses.TleTransitionMode.Left)
					{
						// Left trims place the box 4 pixels past the end of the left block.
						startX = m_TleZoom.WorldXToScreenX(m_controller.TleModeManager.SelectedTransitions[track].BLeft.IRQIn + m_controller.TleModeManager.SelectedTransitions[track].BLeft.IRQDuration) + 4;
					}

					this.textBoxNumPad.Location = new Point(startX, m_TleGraphics.GetTrackOriginFromTrack(track) + 4);
				}
				
				// Modes matched by no branch above keep the box's previous location.
				textBoxNumPad.Text = "";
				this.textBoxNumPad.Tag = _mode;
				textBoxNumPad.Visible = true;
				textBoxNumPad.Width = 80;
                this.textBoxNumPad.MaxLength = 12;
				textBoxNumPad.BringToFront();
				textBoxNumPad.Focus();
				textBoxNumPad.DeselectAll();

				// now append the given string
				textBoxNumPad.AppendText(_text);
			}
			catch (Exception _e) 
			{ 
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}
	}
}
