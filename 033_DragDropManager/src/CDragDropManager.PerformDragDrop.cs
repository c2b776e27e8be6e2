using System;
using System.Windows.Forms;
using RenlaNix;
using CLog = Log.CLog;

namespace DragDropManager
{
	// **** CDragDropManager ****
	public partial class CDragDropManager: IDragDropManager
	{
		// *****************************
		// **** Client DB Nearline *****
		// *****************************

		// ***** ClientDBNearline / ClientDBMedia
		private void PerformDragDrop_ClientDBNearline_ClientDBMedia(DragDropArgument _arg)
		{
			// Every drop handler catches and logs all exceptions, so a failure in any step never
			// leaves the drag-and-drop event; the user sees only what the called step reported.
			try
			{
				// Source is Nearline, destination is Media
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	// folder on Nearline Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot ||			// tape pool on Nearline Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||		// folder on Nearline Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)			// tape pool on Nearline Folder
				{
					// From nearline, the media pane accepts only the channel and resource roots,
					// and only for key association.
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ChannelRoot ||	// channel to Media Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ResourceRoot)	// resource to Media Root
					{
						// need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBNearline / ClientDBAssetRoot
		private void PerformDragDrop_ClientDBNearline_ClientDBAssetRoot(DragDropArgument _arg)
		{
			try
			{
				// Only key association is possible from nearline to the asset root; without
				// Ctrl+Shift the drop is ignored.
				if (SourceIsNearline(_arg) && DestIsAssetRoot(_arg))
				{
					if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
					{
						PerformFillAndKeyAssociation(_arg);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBXT / ClientDBNearline
		private void PerformDragDrop_ClientDBXT_ClientDBNearline(DragDropArgument _arg)
		{
			try
			{
				// Source is XT
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||			// from Video Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||		// from Package Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||			// from Still Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepRoot ||	// from Sound no beep root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// from Video Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||		// from Package Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder ||		// from Still Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepFolder)	// from Sound no beep Folder
				{
					// Sound no beep is a valid source here but has no matching destination, so
					// what a sound clip is dropped onto depends only on the nearline node type.
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	// to Nearline Folder Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot ||			// to Nearline Tape Pool Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||		// to Nearline Folder
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)			// to Tape Pool Folder
					{
						// need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							// Key association needs a single video or package element selected in
							// the destination grid; an element ID of -1 means no selection, so the
							// drop is dropped silently.
							if (((_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO) ||
								 (_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE)) &&
								(_arg.DestinationController.GetCurrentElemID() != -1))
							{
								PerformFillAndKeyAssociation(_arg);
							}
						}
						else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot ||	// to Nearline Tape Pool Root
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)	// to Tape Pool Folder
						{
							// Backup to a tape pool runs only when the destination pane has a
							// nearline directory selected; an ID of -1 means no directory, so the
							// drop does nothing.
							if (_arg.DestinationController.GetNearlineDirectoryID() != -1)
							{
								PerformBackup(_arg);							
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBXT / ClientDBNearlineRoot
		private void PerformDragDrop_ClientDBXT_ClientDBNearlineRoot(DragDropArgument _arg)
		{
			try
			{
				if (SourceIsXT(_arg))
				{
					// Both the asset root and an asset item under the nearline root accept the
					// drop. Ctrl+Shift associates keys; any other modifier combination backs up.
					if (DestIsAssetItemNearlineRoot(_arg) || DestIsAssetNearlineRoot(_arg))
					{
						// need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							// Unlike the folder drop, there is no check here on a selected
							// nearline directory or on the element type.
							PerformBackup(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ********************************
		// ************* Client DB XT *****
		// ********************************

		// ***** ClientDBXT / ClientDBXT
		private void PerformDragDrop_ClientDBXT_ClientDBXT(DragDropArgument _arg)
		{
			// Sound no beep clips may be dragged within XT, but the destination list has no sound
			// node, so they can only land in video, package or still nodes.
			try
			{
				// Source is XT
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||			// from Video Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||		// from Package Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||			// from Still Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepRoot ||	// from Sound no beep root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// from Video Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||		// from Package Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder ||		// from Still Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepFolder)	// from Sound no beep Folder
				{
					// Destination is XT row
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||		// to Video Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||		// to Package Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||		// to Still Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// to Video Folder
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||	// to Package Folder
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder)		// to Still Folder
					{
						// need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							bool isMixedDrag;
							// The third argument is passed as false here, and isMixedDrag comes
							// back from the same call so copy and move can treat a selection that
							// spans several kinds of clip differently.
							CopyMoveAction action = GetCopyMoveAction(_arg, GetAllowedAction(_arg), false, out isMixedDrag);

							// A result other than Copy or Move, for example a cancelled choice,
							// leaves the clips untouched.
							if (action == CopyMoveAction.Copy)
							{
								PerformCopyClip(_arg, isMixedDrag);
							}
							else if (action == CopyMoveAction.Move)
							{
								PerformMoveClip(_arg, isMixedDrag);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBXT / ClientDBXTRoot
		private void PerformDragDrop_ClientDBXT_ClientDBXTRoot(DragDropArgument _arg)
		{
			try
			{
				// The XT root accepts only key association; a plain drop is ignored.
				if (SourceIsXT(_arg) && DestIsXTRoot(_arg))
				{
					if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
					{
						PerformFillAndKeyAssociation(_arg);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBXT / ClientDBAssetRoot
		private void PerformDragDrop_ClientDBXT_ClientDBAssetRoot(DragDropArgument _arg)
		{
			try
			{
				// The asset root accepts only key association; a plain drop is ignored.
				if (SourceIsXT(_arg) && DestIsAssetRoot(_arg))
				{
					if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
					{
						PerformFillAndKeyAssociation(_arg);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		// ***** ClientDBXT / ClientDBMedia
		private void PerformDragDrop_ClientDBXT_ClientDBMedia(DragDropArgument _arg)
		{
			try
			{
				// Source is XT
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||			// from Video Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||		// from Package Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||			// from Still Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepRoot ||	// from Sound no beep root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// from Video Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||		// from Package Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder ||		// from Still Folder
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SoundNoBeepFolder)	// from Sound no beep Folder
				{
					// The media pane takes XT clips only on channel and resource roots, and only
					// with Ctrl+Shift.
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ChannelRoot ||	// channel to Media Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ResourceRoot)	// resource to Media Root
					{
						// need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// *******************************
		// *******  Client DB BIN ********
		// *******************************

		// ***** ClientDBBIN / ClientDBNearline
		private void PerformDragDrop_ClientDBBin_ClientDBNearline(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{					
					// Destination is Nearline
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	// to Nearline Folder Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot ||			// to Nearline Tape Pool Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||		// to Nearline Folder
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)			// to Tape Pool Folder
					{
						//  to Node Folder Root or NodeTapePool Root
						if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && 
								(_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
								_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
								_arg.DestinationController.GetCurrentElemID() != -1)
							{
								PerformFillAndKeyAssociation(_arg);
							}
						}
						// to Node Folder or NodeTapePool
						else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
							{
								// In folders the element check sits inside the modifier test, so
								// Ctrl+Shift with no valid element does nothing instead of falling
								// through to backup.
								if ((_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
									_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
									(_arg.DestinationController.GetCurrentElemID() != -1))
								{
									PerformFillAndKeyAssociation(_arg);
								}
							}
							else
							{
								// check the assets combitision. If something is not present in Nearline no backup can be performed
								AssetItemComposition assetItemComposition = GetAssetsComposition(_arg);

								// FileOnly has no case, so a selection that exists only as files
								// is never backed up from here. XTOnly and Mixed both back up the
								// part that is on XT.
								switch (assetItemComposition)
								{
									case AssetItemComposition.None:
										break;
									case AssetItemComposition.XTOnly:
										// backup
										PerformBackup(_arg);
										break;
									case AssetItemComposition.Mixed:
										// backup
										PerformBackup(_arg);
										break;										
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBBIN / ClientDBNearlineRoot
		private void PerformDragDrop_ClientDBBin_ClientDBNearlineRoot(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{					
					// Destination is Nearline Root
					if (DestIsAssetNearlineRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							// check the assets combitision. If something is not present in Nearline no backup can be performed
							AssetItemComposition assetItemComposition = GetAssetsComposition(_arg);

							// None and FileOnly both leave the drop without action; only
							// selections that hold XT clips are backed up.
							switch (assetItemComposition)
							{
								case AssetItemComposition.None:
									break;
								case AssetItemComposition.XTOnly:
								case AssetItemComposition.Mixed:
									// backup
									PerformBackup(_arg);
									break;
							}
						}
					}
					// to Node asset Item
					else if (DestIsAssetItemNearlineRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBBIN / ClientDBXT
		private void PerformDragDrop_ClientDBBin_ClientDBXT(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{					
					// Destination is XT
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||	// to Video Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||	// to Package Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||	//  to Still Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// to Folder on XT
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||	// to Package Folder on XT
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder)		// to Still Folder on XT
					{
						//  to Node Video Root or Node Package Root or Node Still Root
						if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||	
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && 
								(_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
								_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
								_arg.DestinationController.GetCurrentElemID() != -1)
							{
								PerformFillAndKeyAssociation(_arg);
							}
						}
						// to Node Folder or Node Package Folder or Node Still Folder
						else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
							{
								// Same rule as in nearline folders: with Ctrl+Shift held, a
								// missing or non video or package element cancels the drop instead
								// of copying or restoring.
								if ((_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
									_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
									(_arg.DestinationController.GetCurrentElemID() != -1))
								{
									PerformFillAndKeyAssociation(_arg);
								}
							}
							else
							{
								// check the assets combitision
								CIPRemoteConstants.Mode resCLIPMode;
								// resCLIPMode reports which resolution was looked for, so the None
								// case below can tell the user whether low or high resolution
								// clips were missing.
								AssetItemComposition assetItemComposition = GetAssetsComposition(_arg,out resCLIPMode);

								// The composition decides the operation. Clips only on XT are
								// copied or moved, clips only as files are restored, a mix goes
								// through the combined copy, move and restore path, and an empty
								// result only reports an error.
								switch (assetItemComposition)
								{
									case AssetItemComposition.XTOnly:
										// copy or move from the same domain
										CopyMoveAction action = GetCopyMoveAction(_arg, GetAllowedAction(_arg), false);

										// Any other action result leaves the selection unchanged.
										if (action == CopyMoveAction.Copy)
										{
											PerformCopyClip(_arg);
										}
										else if (action == CopyMoveAction.Move)
										{
											PerformMoveClip(_arg);
										}
										break;
									case AssetItemComposition.FileOnly:
										// restore
										PerformRestore(_arg);
										break;
									case AssetItemComposition.Mixed:
										// copy/move/restore clip
										PerformCopyMoveRestore(_arg);
										break;
									case AssetItemComposition.None:
										// exit
										if (resCLIPMode == CIPRemoteConstants.Mode.LO_RES)
											ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOLORESCLIP");
										else
											ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOHIRESCLIP");
										break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBBIN / ClientDBXTRoot
		private void PerformDragDrop_ClientDBBin_ClientDBXTRoot(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{
					// Destination is XT Root
					if (DestIsAssetXTRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							// check the assets combitision
							CIPRemoteConstants.Mode resCLIPMode;
							AssetItemComposition assetItemComposition = GetAssetsComposition(_arg, out resCLIPMode);

							// On the XT root only files can be restored. A mixed selection falls
							// through without action, and XTOnly has no case, so it is ignored as
							// well.
							switch (assetItemComposition)
							{
								case AssetItemComposition.Mixed:
									break;
								case AssetItemComposition.FileOnly:
									// restore
									PerformRestore(_arg);
									break;
								case AssetItemComposition.None:
									// exit
									if (resCLIPMode == CIPRemoteConstants.Mode.LO_RES)
										ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOLORESCLIP");
									else
										ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOHIRESCLIP");
									break;
							}
						}
					}
					// to Node asset Item
					else if (DestIsAssetItemXTRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBBIN / ClientDBAssetRoot
		private void PerformDragDrop_ClientDBBin_ClientDBAssetRoot(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{					
					// DestIsAssetXTRoot is the check used here even though the target pane is the
					// asset root; a plain drop does nothing either way.
					if (DestIsAssetXTRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBBIN / ClientDBMedia
		private void PerformDragDrop_ClientDBBin_ClientDBMedia(DragDropArgument _arg)
		{
			try
			{
				// source is BIN
				if (SourceIsBin(_arg))
				{					
					// Unlike the XT and nearline sources, a bin may also be dropped on the media
					// root itself.
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.MediaRoot ||	// to Media Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ChannelRoot ||			// to Channel Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ResourceRoot)			// to Resource
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// *******************************
		// ********  Client DB Asset *****
		// *******************************

		// ***** ClientDBAsset / ClientDBNearline
		private void PerformDragDrop_ClientDBAssetRoot_ClientDBNearline(DragDropArgument _arg)
		{
			try
			{
				// Source is ClientDBAssetRoot or Client Asset Item Root
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||	// on Asset Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot) // on Asset Item Root
				{
					// Destination is Nearline
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	// to Nearline Folder Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot ||			// to Nearline Tape Pool Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||		// to Nearline Folder
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)			// to Tape Pool Folder
					{
						//  to Node Folder Root or NodeTapePool Root
						if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolderRoot ||	
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolRoot)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && 
								(_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
								_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
								_arg.DestinationController.GetCurrentElemID() != -1)
							{
								PerformFillAndKeyAssociation(_arg);
							}
						}
						// to Node Folder or NodeTapePool
						else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.NearlineFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.TapePoolFolder)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
							{
								if ((_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
									_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
									(_arg.DestinationController.GetCurrentElemID() != -1))
								{
									PerformFillAndKeyAssociation(_arg);
								}
							}
							else
							{
								// check the assets combitision. If something is not present in Nearline no backup can be performed
								AssetItemComposition assetItemComposition = GetAssetsComposition(_arg);

								// Same rule as for bin sources: only selections that include XT
								// clips are backed up, and None or FileOnly do nothing.
								switch (assetItemComposition)
								{
									case AssetItemComposition.None:
										break;
									case AssetItemComposition.XTOnly:
										// backup
										PerformBackup(_arg);
										break;
									case AssetItemComposition.Mixed:
										// backup
										PerformBackup(_arg);
										break;										
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBAsset / ClientDBNearlineRoot
		private void PerformDragDrop_ClientDBAssetRoot_ClientDBNearlineRoot(DragDropArgument _arg)
		{
			try
			{
				// source is a asset
				if (SourceIsAssetRoot(_arg))
				{					
					// Destination is Nearline Root
					if (DestIsAssetNearlineRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							// check the assets combitision. If something is not present in Nearline no backup can be performed
							AssetItemComposition assetItemComposition = GetAssetsComposition(_arg);

							// None and FileOnly end the drop without action.
							switch (assetItemComposition)
							{
								case AssetItemComposition.None:
									break;
								case AssetItemComposition.XTOnly:
								case AssetItemComposition.Mixed:
									// backup
									PerformBackup(_arg);
									break;
							}
						}
					}
					// to Node asset Item
					else if (DestIsAssetItemNearlineRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBAsset / ClientDBXT
		private void PerformDragDrop_ClientDBAssetRoot_ClientDBXT(DragDropArgument _arg)
		{
			try
			{
				// Source is ClientDBAssetRoot or ClientDBAssetItemRoot
				if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetRoot ||	// on Asset Root
					_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetItemRoot) // on Asset Item Root
				{
					// Destination is XT
					if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||	// to Video Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||	// to Package Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot ||	//  to Still Root
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||		// to Video Folder on XT
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||	// to Package Folder on XT
						_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder)		// to Still Folder on XT
					{
						//  to Node Video Root or Node Package Root or Node Still Root
						if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoRoot ||	// to Video Root
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageRoot ||	// to Package Root
							_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillRoot)		//  to Still Root
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && 
								(_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
								_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
								_arg.DestinationController.GetCurrentElemID() != -1)
							{
								PerformFillAndKeyAssociation(_arg);
							}
						}
						// to Node Folder or Node Package Folder or Node Still Folder
						else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.VideoFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PackageFolder ||
								 _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.StillFolder)
						{
							// key association. need ctrl+shift
							if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
							{
								// With Ctrl+Shift held, the drop needs a selected video or package
								// element with an ID other than -1; otherwise nothing happens.
								if ((_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.VIDEO ||
									_arg.DestinationController.GetCurrentElemType() == CIPRemoteConstants.GridElementType.PACKAGE) &&
									(_arg.DestinationController.GetCurrentElemID() != -1))
								{
									PerformFillAndKeyAssociation(_arg);
								}
							}
							else
							{
								// check the assets combitision
								CIPRemoteConstants.Mode resCLIPMode;
								AssetItemComposition assetItemComposition = GetAssetsComposition(_arg, out resCLIPMode);

								// Same dispatch as for bin sources: XTOnly copies or moves,
								// FileOnly restores, Mixed uses the combined path and None reports
								// the missing resolution.
								switch (assetItemComposition)
								{
									case AssetItemComposition.XTOnly:
										// copy or move from the same domain
										CopyMoveAction action = GetCopyMoveAction(_arg, GetAllowedAction(_arg), false);

										if (action == CopyMoveAction.Copy)
										{
											PerformCopyClip(_arg);
										}
										else if (action == CopyMoveAction.Move)
										{
											PerformMoveClip(_arg);
										}
										break;
									case AssetItemComposition.FileOnly:
										// restore
										PerformRestore(_arg);
										break;
									case AssetItemComposition.Mixed:
										// copy/move/restore clip
										PerformCopyMoveRestore(_arg);
										break;
									case AssetItemComposition.None:
										// exit
										if (resCLIPMode == CIPRemoteConstants.Mode.LO_RES)
											ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOLORESCLIP");
										else
											ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOHIRESCLIP");
										break;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		// ***** ClientDBAsset / ClientDBXTRoot
		private void PerformDragDrop_ClientDBAssetRoot_ClientDBXTRoot(DragDropArgument _arg)
		{
			try
			{
				// source is a asset
				if (SourceIsAssetRoot(_arg))
				{
					// Destination is XT Root
					if (DestIsAssetXTRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
						else
						{
							// check the assets combitision
							CIPRemoteConstants.Mode resCLIPMode;
							AssetItemComposition assetItemComposition = GetAssetsComposition(_arg, out resCLIPMode);

							// Mixed selections and XTOnly end here without action; only file-only
							// selections are restored onto the XT root.
							switch (assetItemComposition)
							{
								case AssetItemComposition.Mixed:
									break;
								case AssetItemComposition.FileOnly:
									// restore
									PerformRestore(_arg);
									break;
								case AssetItemComposition.None:
									// exit
									if (resCLIPMode== CIPRemoteConstants.Mode.LO_RES)
										ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOLORESCLIP");
									else
										ErrorManager.CErrorManager.ErrorManager.AddError(_arg.ParentForm, "XFILEMANAGER_ERROR_SELECTIONNOHIRESCLIP");
									break;
							}
						}
					}
					// to Node asset item
					else if (DestIsAssetItemXTRoot(_arg))
					{
						// key association. need ctrl+shift
						if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
						{
							PerformFillAndKeyAssociation(_arg);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
