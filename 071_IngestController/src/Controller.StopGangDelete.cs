/*
 * Runs channel commands for the ingest view: stopping recordings, ganging and ungnaging source
 * items, attaching ingest blocks to logsheets, and deleting blocks along with their companion
 * asset items. Each public method reads the current selection from m_view (EngineController,
 * IngestList, ChannelMgr) and passes the lists it builds to a CSourceControler, the channel
 * manager or the logging manager. Stopping takes one of two paths. If recording blocks are
 * selected and one matches a selected track, it stops by asset item; otherwise it stops growing
 * clips for source items, optionally widened through the database to every item sharing the
 * source's MSListID. Deletion is split in two: the parameterless DeleteBlock checks the selection
 * and permissions, then dispatches to the list overload, which gathers companion items and asks
 * for confirmation. Every public method catches exceptions and logs them with m_LogType instead of
 * letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using RenlaNix;
using ComponentManager;
using TORVOLINMessageBox;
using CIpRemoteDb;
using ErrorManager;
using CLog = Log.CLog;
using IngestEngine;
using IngestObject;
using IpdContextMenu;
using IpdDataObject;
using LoggingManager;
using MetadataII;
using SourceControler;
using ThirdPartyMetadataManager;
using UserManager;
using ScreenManager;
using XFileManager;
using BinManager;



namespace IngestController
{
    partial class Controller
    {

        #region Public Methods
        /// <summary>
        /// This function will stop ingesting all block in this track
        /// </summary>
        public void StopIngest( TleTrackInstance _recPosition, bool _onAllGanged )
        {
            try
            {
                // Set only by the matching check below. It decides whether the stop works on
                // selected blocks or on the tracks' current source items.
                bool isPlaying = false;
                // Do merger between list of track and blocks
                List<TleTrackInstance> _recList = m_view.EngineController.GetSelectedTracks();

                // The track the command was raised on is stopped even when it is not part of the
                // multi-selection, and it is added at most once.
                if (!_recList.Contains(_recPosition))
                    _recList.Add(_recPosition);

                // A null or empty block selection leaves _blockList empty, which sends every track
                // into the stop-growing-clip branch.
                List<CBlock> selectedBlocks = m_view.EngineController.GetSelectedBlocks();
                List<CBlock> _blockList = new List<CBlock>();
                if (selectedBlocks != null && selectedBlocks.Count != 0)
                {
                    // Blocks that are not RECORDING are removed in place from the list returned by
                    // GetSelectedBlocks.
                    for (int i = 0; i <selectedBlocks.Count;i++)
                    {
                        if (selectedBlocks[i].Status != CBlock.BlockStatus.RECORDING)
                        {
                            selectedBlocks.RemoveAt(i);
                            // Stepping back after RemoveAt keeps the next element from being
                            // skipped. For example, with [recording, idle, idle, recording],
                            // removing index 1 shifts the second idle block into index 1. Only the
                            // i-- makes the next pass examine it.
                            i--;
                        }
                    }
                    // _blockList and selectedBlocks now refer to the same filtered list object.
                    _blockList = selectedBlocks;
                }

                #region Check if one of the recording blocks is on a recording track
                // Looks for any recording block whose SourceItemID equals the ID of the current
                // source item at some selected track/subTrack.
                isPlaying = false;
                for (int i = 0; i < _blockList.Count; i++)
                {
                    foreach (TleTrackInstance _tleTrackInfo in _recList)
                    {
                        // _recPosition is overwritten here. After this loop the parameter no
                        // longer holds the caller's value.
                        _recPosition = _tleTrackInfo;
                        // The match uses
                        // m_view.IngestList[track].SourceController.CurrentSourceItems[subTrack].
                        // The track and subTrack come from the selected TleTrackInstance.
                        if (_blockList[i].IngestBlock.SourceItemID.Value == m_view.IngestList[_recPosition.track].SourceController.CurrentSourceItems[_recPosition.subTrack].ID.Value)
                        {
                            isPlaying = true;
                            break;
                        }
                    }
                    if (isPlaying)
                        break;
                }
                // One match anywhere keeps the whole filtered list, including blocks on other
                // tracks. With no match the list is emptied, so every track takes the
                // stop-growing-clip branch.
                if (!isPlaying)
                    _blockList.Clear();
                #endregion


                // Each selected track is handled on its own. Tracks whose index is not below
                // IngestList.Count are skipped without a message.
                foreach (TleTrackInstance _tleTrackInfo in _recList)
                {
                    _recPosition = _tleTrackInfo;
					if( m_view.IngestList.Count > _recPosition.track )
					{
						// Stop without scheduled blocks
						if (_blockList.Count <= 0)
						{
							CIngest _ingest = m_view.IngestList[_recPosition.track];
							// A subTrack beyond the track's current source items is skipped, so
							// nothing is stopped for that track.
							if(_ingest.SourceController.CurrentSourceItems.Count > _recPosition.subTrack)
							{
								SourceCtrlSourceItem _sourceItem = _ingest.SourceController.CurrentSourceItems[_recPosition.subTrack];

								SourceCtrlSourceItem _currentSourceItem = _sourceItem;
								CSourceControler _inputSource = _ingest.SourceController;

								// Collects every source item whose growing clip stops. It starts
								// with the selected item and grows with ganged and companion
								// items.
								List<SourceCtrlSourceItem> _srcItmList = new List<SourceCtrlSourceItem>();
                                _srcItmList.Add(_currentSourceItem);

								// Widening to ganged items only happens when the caller asks for
								// it and the source belongs to a gang list (MSListID > 0).
								if (_onAllGanged)
								{
								    if (_inputSource.CurrentSource.MSListID.Value > 0)
								    {
								        CIpRemoteDb.CIpRemoteDb _context = null;
                                        SqlDataReader _reader = null;
								        string _sqlSelect;

								        try
								        {
								            // The remote context is created per call and destroyed
								            // in the finally block below.
								            _context = new CIpRemoteDb.CIpRemoteDb("StartIngest", m_LogType);

								            // Returns the IDs of every source item whose Source
								            // has the same MSListID. The value is bound to @1 by
								            // the Select call.
								            _sqlSelect =
								                "Select SourceItem.ID " +
								                "from SourceItem,Source " +
								                "where Source.ID = SourceItem.SourceID and Source.MSListID =@1";

								            // If the connection did not open, nothing is queried,
								            // and only the selected item plus the companions added
								            // below are stopped.
								            if (_context.Status == (int) CIPRemoteConstants.SQLConnectionStatus.OPENED)
								            {
								                if (_context.Select(ref _reader, _sqlSelect, _inputSource.CurrentSource.MSListID.Value) ==
								                    (int) TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
								                {
								                    while (_reader.Read())
								                    {
														// A NULL ID row is ignored.
														if (!_reader.IsDBNull(0))
														{
															SourceCtrlSourceItem _sourceCtrlSourceItem = new SourceCtrlSourceItem();
															_sourceCtrlSourceItem.ID.Value = _reader.GetInt32(0);
															
															// Each ID is loaded into a fresh
															// SourceCtrlSourceItem. Rows that fail LoadFromDB
															// are dropped.
															if (_sourceCtrlSourceItem.LoadFromDB(false))
															{
																// Items already in the list and items not shown as a
																// visible track are not added. This keeps the
																// selected item from being added twice and limits
																// the stop to channels in the view.
																if (!_srcItmList.Contains(_sourceCtrlSourceItem) && 
																	m_view.EngineController.IsVisibleTrack(_sourceCtrlSourceItem.ID.Value))
																	_srcItmList.Add(_sourceCtrlSourceItem);
															}
														}
								                    }

								                    // The reader is closed and cleared here, so the
								                    // finally block does not close it a second time.
								                    _reader.Close();
								                    _reader = null;
								                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // A database failure is logged and the stop still goes
                                            // ahead with the items collected so far.
                                            CLog.Log.AddException(m_LogType, e);
                                        }
                                        finally
                                        {
                                            // The cleanup has its own try, so an error while
                                            // closing or destroying is logged and does not escape
                                            // into the outer handler.
                                            try
                                            {
                                                if (_reader != null)
                                                {
                                                    _reader.Close();
                                                    _reader = null;
                                                }

                                                if (_context != null)
                                                {
                                                    _context.Destroy();
                                                    _context = null;
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                CLog.Log.AddException(m_LogType, e);
                                            }
                                        }
								    }																
								}


								// VIA and Graphics mode are ganged
								if (_sourceItem.Type.Value != CIPRemoteConstants.SourceItemType.AUDIO)
								{
									// For a non-audio item, the other non-audio streams on the
									// same track are stopped too, skipping the selected position
									// itself.
									for (int i = 0; i < m_view.IngestList[_recPosition.track].SourceController.CurrentSourceItems.Count; i++ )
									{
										if (i == _recPosition.subTrack) continue;

										SourceCtrlSourceItem _currentStream = m_view.IngestList[_recPosition.track].SourceController.CurrentSourceItems[i];
										if (_currentStream.Type.Value != CIPRemoteConstants.SourceItemType.AUDIO)
										{
											// Only streams in a different Mode from the selected
											// one are added. For example, a VIA video selected on
											// a track that also carries a GRAPHICS video adds the
											// GRAPHICS one, but not another VIA.
											if (_currentStream.Mode.Value != _sourceItem.Mode.Value && !_srcItmList.Contains(_currentStream))
												_srcItmList.Add(_currentStream);
										}
									}
								}
                                // The second argument is false while the Ctrl key is held at the
                                // time of the call and true otherwise.
                                _inputSource.StopGrowingClip(_srcItmList, (System.Windows.Forms.Control.ModifierKeys & Keys.Control) == Keys.Control ? false : true);
							}

							
						}
						else
						{
							// Block branch: the ingests listed here get StopNow for every
							// recording block.
							List<CIngest> _ingestList = new List<CIngest>();
							CSourceControler _inputSource = m_view.IngestList[_recPosition.track].SourceController;

							_ingestList.Add(m_view.IngestList[_recPosition.track]);

							// Ganged partners are found in memory, not in the database: any other
							// ingest whose current source has the same MSListID but a different
							// source ID. This test is on IsNull, while the branch above requires
							// MSListID > 0.
							if (!m_view.IngestList[_recPosition.track].SourceController.CurrentSource.MSListID.IsNull)
							{
								int sourceId = m_view.IngestList[_recPosition.track].SourceController.CurrentSource.ID.Value;
								int msListId = m_view.IngestList[_recPosition.track].SourceController.CurrentSource.MSListID.Value;

								for (int i = 0; i < m_view.IngestList.Count; i++)
								{
									// Example: track 0 is on source 5 with MSListID 3, and track 2
									// is on source 9 with MSListID 3. Both ingests are stopped. A
									// third track on source 5 is not added by this test.
									if (m_view.IngestList[i].SourceController.CurrentSource.ID.Value != sourceId && 
										m_view.IngestList[i].SourceController.CurrentSource.MSListID.Value == msListId)
									{
										_ingestList.Add(m_view.IngestList[i]);
									}
								}
							}



							foreach (CIngest _currentIngest in _ingestList)
							{
								_inputSource = _currentIngest.SourceController;

							    // Every block is stopped on every ingest in the list, whatever
							    // track it sits on. The outer loop repeats this for each selected
							    // track.
							    foreach (CBlock _tmpBlock in _blockList)
							    {
							        // StopNow takes asset item IDs, so each block's asset is
							        // expanded to all its asset items.
							        List<int> _assetItemList =
							            GetAssetItemByAssetId(_tmpBlock.IngestBlock.AssetItem.Value.AssetID.Value);
                                    _inputSource.StopNow(_assetItemList);
                                }
							}
						}
					}
                }
            }
            catch (Exception e)
            {
                // Any failure ends the whole stop. Tracks after the failing one are not processed.
                CLog.Log.AddException(m_LogType, e);
            }
        } // StopIngest()


        //Handle gang or ungang all channel
        public void GangUngangAll()
        {
			try
			{
                // Starts true and turns false as soon as one online item's source has MSListID <=
                // 0. That flag chooses between ungang and gang.
                bool unsynchronize = true;
                List<SourceCtrlSourceItem> sources = new List<SourceCtrlSourceItem>();
                List<Source> currentSource = new List<Source>();
                int j = 0;
				// Walks every ingest and every current source item. Items that are not ONLINE take
				// no part in the decision or the call.
				for(int i = 0; i < m_view.IngestList.Count; ++i) 
				{
                    if (i < m_view.IngestList.Count)
                    {
                        CIngest _ingest = m_view.IngestList[i];
                        if (_ingest.SourceController.CurrentSourceItems.Count > 0) 
                        {
                            for (j = 0; j < _ingest.SourceController.CurrentSourceItems.Count; ++j)
                            {
                                SourceCtrlSourceItem _sourceItem = _ingest.SourceController.CurrentSourceItems[j];
                                if (_sourceItem.Online.Value == CIPRemoteConstants.OnlineStatus.ONLINE)
                                {
                                    sources.Add(_sourceItem);
                                    // Sources are added once each, even when a source has several
                                    // online items.
                                    if (!currentSource.Contains(_ingest.SourceController.CurrentSource))
                                    {
                                        currentSource.Add(_ingest.SourceController.CurrentSource);
                                    }

                                    // Example: online items on sources with MSListID 4 and 0. The
                                    // 0 makes the flag false, so all items are synchronized
                                    // together. Only when every online item already has a positive
                                    // MSListID are they all unganged.
                                    if (_ingest.SourceController.CurrentSource.MSListID.Value <= 0)
                                    {
                                        unsynchronize = false;
                                    }
                                }
                            }
                        }
                    }
				}

                // With no online items the flag stays true, so UnSynchronizeSourceItem receives
                // two empty lists.
                if (unsynchronize)
                {
                    m_view.ChannelMgr.UnSynchronizeSourceItem(currentSource, sources);
                }
                else
                {
                    //synchronize current streams
                    m_view.ChannelMgr.SynchronizeSourceItem(sources, currentSource, StaticMatrixFunction.FormMatrix);
                }
                    
			}

			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
        }

		/// <summary>
		/// Toggles ganging for the chosen positions, using the same rule as GangUngangAll but
		/// without an online filter.
		/// </summary>
		public void GangChannel(List<TleTrackInstance> _selectedChannelPosition)
		{
			try
			{		
				// A null list, or fewer than two positions, does nothing.
				if(_selectedChannelPosition != null && _selectedChannelPosition.Count > 1) 
				{
                    bool unsynchronize = true;
                    List<SourceCtrlSourceItem> sources = new List<SourceCtrlSourceItem>();
                    List<Source> currentSource = new List<Source>();

					foreach(TleTrackInstance _recPosition in _selectedChannelPosition)
					{
						if( m_view.IngestList.Count > _recPosition.track ) 
						{
							CIngest _ingest = m_view.IngestList[_recPosition.track];
							if(_ingest.SourceController.CurrentSourceItems.Count > _recPosition.subTrack) 
							{
								SourceCtrlSourceItem _sourceItem = _ingest.SourceController.CurrentSourceItems[_recPosition.subTrack];
								
								sources.Add(_sourceItem);
                                // One source per valid position is appended without a duplicate
                                // check. Two positions on the same source list that source twice,
                                // unlike GangUngangAll.
                                currentSource.Add(_ingest.SourceController.CurrentSource);

                                // Any chosen item on a source with MSListID <= 0 turns the call
                                // into synchronize. Otherwise every chosen item is unganged.
                                if (_ingest.SourceController.CurrentSource.MSListID.Value <= 0)
                                {
                                    unsynchronize = false;
                                }
							}
						}
					}

                    if (unsynchronize)
                    {
                        m_view.ChannelMgr.UnSynchronizeSourceItem(currentSource, sources);
                    }
                    else
                    {
                        //synchronize current streams
                        m_view.ChannelMgr.SynchronizeSourceItem(sources, currentSource, StaticMatrixFunction.FormMatrix);
                    }
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Always ungangs, never synchronizes, whatever MSListID the chosen sources have.
		/// </summary>
		public void UngangChannel(List<TleTrackInstance> _selectedChannelPosition)
		{
			try
			{	
				if(_selectedChannelPosition == null)
				{
					// A null argument is replaced locally, so the caller does not see the new
					// list.
					_selectedChannelPosition = new List<TleTrackInstance>();
				}

				if(_selectedChannelPosition.Count == 0)
				{
					// An empty caller list receives m_lastTrackInstance in place, so the caller's
					// own list holds it after the call.
					_selectedChannelPosition.Add(m_lastTrackInstance);
				}

                List<SourceCtrlSourceItem> sources = new List<SourceCtrlSourceItem>();
                List<Source> currentSource = new List<Source>();


                foreach (TleTrackInstance _recPosition in _selectedChannelPosition)
				{
					// Positions with a track or subTrack outside the current lists are skipped. If
					// none remain, the call goes out with empty lists.
					if( m_view.IngestList.Count > _recPosition.track ) 
					{
						CIngest _ingest = m_view.IngestList[_recPosition.track];
						if(_ingest.SourceController.CurrentSourceItems.Count > _recPosition.subTrack) 
						{
							SourceCtrlSourceItem _sourceItem = _ingest.SourceController.CurrentSourceItems[_recPosition.subTrack];
							
							sources.Add(_sourceItem);
							currentSource.Add(_ingest.SourceController.CurrentSource);
						}
					}
				}

			    m_view.ChannelMgr.UnSynchronizeSourceItem(currentSource, sources);
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}


        /// <summary>
        /// Creates a new logsheet, attaches the assets of the given blocks to it, then opens it for
        /// editing.
        /// </summary>
        public void CreateLogSheet(List<CBlock> _selectedBlock)
        {
            try
            {
                // Each call builds its own controller and drops the reference at the end.
                LogsheetControler.CLogsheetControler _logsheetControler = new LogsheetControler.CLogsheetControler(new CNullILoggingView());

                // Assets are attached only if the new sheet got an ID. A cancelled or failed
                // creation leaves no sheet.
                _logsheetControler.DoNewLogsheet(m_view, null);

                if (_logsheetControler.Logsheet != null && !_logsheetControler.Logsheet.ID.IsNull)
                {
                    foreach (CBlock _tmpBlock in _selectedBlock)
                    {
                        // The block's Asset ID is passed, not its AssetItem ID, so blocks of the
                        // same asset make the same association call more than once.
                        LoggingManager.LoggingManager.Instance.AssociateAssetToLogsheet(_tmpBlock.IngestBlock.Asset.Value.ID.Value, true, _logsheetControler.Logsheet);
                    }
                }
                // Editing is reached whether or not a sheet was created, and only after any assets
                // were attached.
                _logsheetControler.EditLogsheet();

                _logsheetControler = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens an existing logsheet chosen through DoOpenLogsheet and attaches the blocks' assets
        /// to it. It does not open the sheet for editing.
        /// </summary>
        public void LinkLogSheet(List<CBlock> _selectedBlock)
        {
            try
            {
                LogsheetControler.CLogsheetControler _logsheetControler = new LogsheetControler.CLogsheetControler(new CNullILoggingView());

                _logsheetControler.DoOpenLogsheet(m_view, null);

                // No sheet here means none was opened, so nothing is linked.
                if (_logsheetControler.Logsheet != null && !_logsheetControler.Logsheet.ID.IsNull)
                {
                    foreach (CBlock _tmpBlock in _selectedBlock)
                    {
                        LoggingManager.LoggingManager.Instance.AssociateAssetToLogsheet(_tmpBlock.IngestBlock.Asset.Value.ID.Value, true, _logsheetControler.Logsheet);
                    }
                }

                _logsheetControler = null;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

		/// <summary>
		/// Entry point for deleting the selected blocks. It decides whether deletion may start,
		/// then hands the work to the list overload.
		/// </summary>
		public void DeleteBlock()
		{
			try
			{
				List<CBlock> blocks = m_view.EngineController.GetSelectedBlocks();
				bool containGroupBlock	= false;
				bool hasError			= false;
				bool partialDelete		= false;
				
				// A null or empty selection does nothing.
				if ( blocks != null && blocks.Count != 0 ) 
				{	
					foreach( CBlock item in blocks ) 
					{
                        // A block counts as grouped when its asset item has a non-null, non-empty
                        // GroupGuid and a group type other than NONE.
                        if (!item.IngestBlock.AssetItem.Value.GroupGuid.IsNull && item.IngestBlock.AssetItem.Value.GroupGuid.Value != "" &&
                            item.IngestBlock.AssetItem.Value.GroupType.Value != (int) CIPRemoteConstants.AssetItemGroupType.NONE)
						{
							partialDelete = true;						
						}

                        if (item.IngestBlock.AssetItem.Value.HasError.Value != CIPRemoteConstants.AssetItemError.ERROR_IN_DIFF_OPERATION)
						{
							hasError = false;
						}

                        // Any diff status other than OK, NO_DIFF or UNINITIALIZED marks the
                        // selection.
                        if (item.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.OK &&
                            item.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.NO_DIFF &&
                            item.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.UNINITIALIZED)
						{
							containGroupBlock = true;
						}
					}
					
					// Permission is checked against every selected block's asset item.
					if( (!containGroupBlock || hasError) && (!partialDelete || blocks.Count == 1 ) && 
						blocks.TrueForAll(b => UserManager.CUserManager.UserManager.CanI(ASSET_ITEM.DELETE, b.IngestBlock.AssetItem.Value.ID.Value)) )
					{
					    // The call is reached only if no block has a diff status outside the three
					    // accepted ones (unless hasError is set), a grouped block is the only one
					    // selected, and the user may delete every selected asset item. Otherwise
					    // nothing happens and no message is shown. The blocks and
					    // m_lastSelectedTrack go to the overload below through DoBeginInvoke.
					    StaticMatrixFunction.DoBeginInvoke(new delegateDeleteBlock(DeleteBlock), new object[] {blocks, m_lastSelectedTrack});
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

        /// <summary>
        /// Collects the asset items to delete, finds companion items of the same asset in other
        /// modes and types, asks the user, and sends the IDs to DeleteClip on the source controller
        /// of _selectedTrack.
        /// </summary>
        public void DeleteBlock(List<CBlock> _blocks, int _selectedTrack )
        {
            List<int> _assetItemToDelete = new List<int>();
            bool containGroupBlock = false;
            bool containChildBlock = false;
            // Stays true only if every block has HasError equal to ERROR_IN_DIFF_OPERATION. An
            // empty list also leaves it true.
            bool containParentBlock = true;
            // Starts at -1 and ends holding the MSListID of the last block whose asset has a
            // non-null one, so it only stays -1 when no asset has one.
            int MSListID = -1;
            int assetID;
            List<CBlock> _sameAssetBlocks;
            // Groups the blocks by asset ID, so the companion search runs once per asset.
            Dictionary<int, List<CBlock>> identicalBlocks = new Dictionary<int, List<CBlock>>();
            bool hasVideoVia;
            bool hasVideoGfx;
            bool hasAudioVia;
            bool hasAudioGfx;
            AssetItem assetItem;
            bool partialDelete = false;
            bool cancel = false;
            List<int> _nextAssetItemToDelete= new List<int>();

            try
            {
                foreach (CBlock _tmpBlock in _blocks)
                {
                    assetID = _tmpBlock.IngestBlock.Asset.Value.ID.Value;
                    if (!identicalBlocks.TryGetValue(assetID, out _sameAssetBlocks))
                    {
                        _sameAssetBlocks = new List<CBlock>();
                        identicalBlocks.Add(assetID, _sameAssetBlocks);
                    }

                    _sameAssetBlocks.Add(_tmpBlock);
                    // Here a non-null GroupGuid counts even when empty, unlike the test in the
                    // parameterless DeleteBlock.
                    if (!_tmpBlock.IngestBlock.AssetItem.Value.GroupGuid.IsNull &&
                        _tmpBlock.IngestBlock.AssetItem.Value.GroupType.Value != (int)CIPRemoteConstants.AssetItemGroupType.NONE)
                    {
                        containGroupBlock = true;
                    }

                    if (!_tmpBlock.IngestBlock.Asset.Value.MSListID.IsNull)
                        MSListID = _tmpBlock.IngestBlock.Asset.Value.MSListID.Value;

                    if (_tmpBlock.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.OK &&
                        _tmpBlock.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.NO_DIFF &&
                        _tmpBlock.IngestBlock.AssetItem.Value.DiffStatus.Value != (int)CIPRemoteConstants.DiffResultFlag.UNINITIALIZED)
                    {
                        containChildBlock = true;
                    }

                    if (_tmpBlock.IngestBlock.AssetItem.Value.HasError.Value != CIPRemoteConstants.AssetItemError.ERROR_IN_DIFF_OPERATION)
                    {
                        containParentBlock = false;
                    }

                    // Every selected block's asset item is deleted. Companion items found below
                    // are added only if the user picks DeleteAll.
                    _assetItemToDelete.Add(_tmpBlock.IngestBlock.AssetItem.Value.ID.Value);
                }

                foreach (KeyValuePair<int, List<CBlock>> _assetItems in identicalBlocks)
                {
                    // Flags are reset per asset, so companions are judged within one asset only.
                    hasVideoVia = hasVideoGfx = hasAudioVia = hasAudioGfx = false;

                    foreach (CBlock _tmpBlock in _assetItems.Value)
                    {
                        // Asset items already marked DELETED do not count as selected.
                        if (_tmpBlock.IngestBlock.AssetItem.Value.Status.Value != CIPRemoteConstants.SQLStatus.DELETED)
                        {
                            if (_tmpBlock.IngestBlock.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.VIDEO)
                            {
                                if (_tmpBlock.IngestBlock.AssetItem.Value.Mode.Value == CIPRemoteConstants.Mode.VIA)
                                    hasVideoVia = true;
                                else if (_tmpBlock.IngestBlock.AssetItem.Value.Mode.Value == CIPRemoteConstants.Mode.GRAPHICS)
                                    hasVideoGfx = true;
                            }
                            else if (_tmpBlock.IngestBlock.AssetItem.Value.Type.Value == CIPRemoteConstants.AssetItemType.AUDIO)
                            {
                                if (_tmpBlock.IngestBlock.AssetItem.Value.Mode.Value == CIPRemoteConstants.Mode.VIA)
                                    hasAudioVia = true;
                                else if (_tmpBlock.IngestBlock.AssetItem.Value.Mode.Value == CIPRemoteConstants.Mode.GRAPHICS)
                                    hasAudioGfx = true;
                            }
                        }
                    }

                    // Companions are searched only when exactly one of video VIA and video
                    // GRAPHICS is selected. Example: for asset 42 with only its VIA video
                    // selected, the search runs. With both VIA and GRAPHICS video selected it does
                    // not.
                    if (hasVideoVia ^ hasVideoGfx)
                    {
                        //we have to add gfx or via
                        if (hasVideoVia)
                        {
                            // A null result means the asset has no such item and adds nothing. Any
                            // item found makes the deletion partial.
                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.VIDEO);

                            if (assetItem != null)
                            {
                                partialDelete = true;
                                _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            // The first lookup of each branch appends without a Contains check.
                            // The later lookups are deduplicated against the list.
                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }
                        }
                        else
                        {
                            // Mirror case: only GRAPHICS video is selected, so the VIA video and
                            // both audio items are looked up.
                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.VIDEO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }
                        }
                    }

                    // Same rule for audio. If both audio modes are selected, or neither is, no
                    // audio-driven search runs.
                    if (hasAudioVia ^ hasAudioGfx)
                    {
                        //we have to add only gfx or via
                        if (hasAudioVia)
                        {
                            // Only VIA audio is selected, so GRAPHICS audio and both video items
                            // are looked up.
                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.VIDEO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.VIDEO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }
                        }
                        else
                        {
                            // Only GRAPHICS audio is selected, so VIA audio and both video items
                            // are looked up.
                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.AUDIO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.VIA,
                                CIPRemoteConstants.AssetItemType.VIDEO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }

                            assetItem = GetAssetItem(_assetItems.Key, CIPRemoteConstants.Mode.GRAPHICS,
                                CIPRemoteConstants.AssetItemType.VIDEO);
                            if (assetItem != null)
                            {
                                partialDelete = true;
                                if (!_nextAssetItemToDelete.Contains(assetItem.ID.Value))
                                    _nextAssetItemToDelete.Add(assetItem.ID.Value);
                            }
                        }
                    }


                }

                // A selection with a marked diff status is dropped unless every block has
                // ERROR_IN_DIFF_OPERATION. Nothing is deleted and no message is shown.
                if (containChildBlock && !containParentBlock)
                {
                    //not our case
                    return;
                }


                // The partial-delete dialog appears only when at least one companion asset item
                // was found.
                if (partialDelete)
                {
                    FrmPartialDeleteNotification frmPartialDelNotif = new FrmPartialDeleteNotification();
                    ScreenManager.ScreenManager.SetFormLocation(frmPartialDelNotif, this.m_view);

                    // DeleteThis keeps only the selected items. DeleteAll adds the companions.
                    // Cancel, or closing the dialog any other way than OK, deletes nothing.
                    if (frmPartialDelNotif.ShowDialog() == DialogResult.OK)
                    {
                        switch (frmPartialDelNotif.Response)
                        {

                            case FrmPartialDeleteNotification.DeleteType.DeleteThis:
                                break;

                            case FrmPartialDeleteNotification.DeleteType.DeleteAll:
                                _assetItemToDelete.AddRange(_nextAssetItemToDelete);
                                
                                break;

                            case FrmPartialDeleteNotification.DeleteType.Cancel:
                                cancel = true;
                                break;
                        }
                    }
                    else
                        cancel = true;
                }

                if (!cancel)
                {
                    // This simple case applies when no grouped block was found and the collected
                    // MSListID is not positive.
                    if (!containGroupBlock && MSListID <= 0)
                    {
                        string windowTitle, windowMessage;
                        // Only the wording changes with the block count.
                        if (_blocks.Count == 1)
                        {
                            windowTitle = "Delete ingest block";
                            windowMessage = "Are you sure you want to delete this block ?";
                        }
                        else
                        {
                            windowTitle = "Delete ingest blocks";
                            windowMessage = "Are you sure you want to delete these blocks ?";
                        }
                        // After a partial-delete dialog has been answered, the yes/no box is
                        // skipped and deletion goes ahead.
                        if (partialDelete ||
                            TORVOLINMessageBox.ZensaRo.MessageBox.Show(windowMessage,
                                windowTitle,
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // DeleteClip runs on the source controller of _selectedTrack for every
                            // collected item, even items from blocks on other tracks.
                            CIngest _ingest = m_view.IngestList[_selectedTrack];
                            CSourceControler _inputSource = _ingest.SourceController;

                            _inputSource.DeleteClip(_assetItemToDelete, false);
                        }
                    }
                    else if (containGroupBlock)
                    {
                        // Grouped blocks: DeleteThis passes false and DeleteAll passes true to
                        // DeleteClip. Any other answer or a closed dialog deletes nothing.
                        FrmDeleteNotification frmDelNotif = new FrmDeleteNotification();
                        ScreenManager.ScreenManager.SetFormLocation(frmDelNotif, this.m_view);

                        if (frmDelNotif.ShowDialog() == DialogResult.OK)
                        {
                            if (frmDelNotif.Response == FrmDeleteNotification.DeleteType.DeleteThis) // single delete
                            {
                                CIngest _ingest = m_view.IngestList[_selectedTrack];
                                CSourceControler _inputSource = _ingest.SourceController;

                                _inputSource.DeleteClip(_assetItemToDelete, false);
                            }
                            else if (frmDelNotif.Response == FrmDeleteNotification.DeleteType.DeleteAll) // Delete all
                            {
                                CIngest _ingest = m_view.IngestList[_selectedTrack];
                                CSourceControler _inputSource = _ingest.SourceController;

                                // The same ID list as the single delete is passed. Only the flag
                                // differs.
                                _inputSource.DeleteClip(_assetItemToDelete, true);
                            }
                        }
                    }
                    else
                    {
                        // No grouped block but a positive MSListID: DeleteAll extends the list
                        // with every asset item of the assets sharing that MSListID.
                        FrmDeleteNotification frmDelNotif = new FrmDeleteNotification();
                        ScreenManager.ScreenManager.SetFormLocation(frmDelNotif, this.m_view);


                        if (frmDelNotif.ShowDialog() == DialogResult.OK)
                        {
                            if (frmDelNotif.Response == FrmDeleteNotification.DeleteType.DeleteThis) // single delete
                            {
                                CIngest _ingest = m_view.IngestList[_selectedTrack];
                                CSourceControler _inputSource = _ingest.SourceController;

                                _inputSource.DeleteClip(_assetItemToDelete, false);
                            }
                            else if (frmDelNotif.Response == FrmDeleteNotification.DeleteType.DeleteAll) // Delete all
                            {
                                CIngest _ingest = m_view.IngestList[_selectedTrack];
                                CSourceControler _inputSource = _ingest.SourceController;

                                List<Asset> assetFound = new List<Asset>();
                                // SelectFromDB is called on a new Asset whose MSListID holds the
                                // collected value. The result replaces the empty list created on
                                // the line above.
                                assetFound = new Asset() { MSListID = { Value = MSListID } }.SelectFromDB<Asset>(false);

                                foreach (Asset ast in assetFound)
                                {
                                    // Each asset's items are expanded through
                                    // GetAssetItemByAssetId and added only if not already in the
                                    // list.
                                    foreach (int i in GetAssetItemByAssetId(ast.ID.Value))
                                    {
                                        if (!_assetItemToDelete.Contains(i))
                                            _assetItemToDelete.Add(i);
                                    }
                                }


                                _inputSource.DeleteClip(_assetItemToDelete, true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure anywhere, including in a dialog or in DeleteClip, is only logged, and
                // the method returns.
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Looks up a VIDEO asset item by asset and mode, passing false as the fourth argument of
        /// the full overload.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode)
        {
            return GetAssetItem(_AssetID, _Mode, CIPRemoteConstants.AssetItemType.VIDEO, false);
        }

        /// <summary>
        /// Forwards to the full overload with true as the fourth argument. The companion searches
        /// in DeleteBlock use this form.
        /// </summary>
        private AssetItem GetAssetItem(int _AssetID, CIPRemoteConstants.Mode _Mode, CIPRemoteConstants.AssetItemType _AssetItemType)
        {
            return GetAssetItem(_AssetID, _Mode, _AssetItemType, true);
        }

        #endregion
    }
}
