/*
 * Runs the playlist controller's two background queue loops and its drag-and-drop entry points.
 * The append loop replays each queued drop once the main playlist has no operation in progress.
 * The position loop asks the view to check the playlist at a queued position, first resolving an
 * element GUID to its current position when one is given. Both loops block on their own manual
 * reset event, dequeue under a lock on the queue, and discard the whole queue when an item names a
 * playlist other than the current one. The DragDrop overloads all end in the eight-argument
 * version, which packs the drop into a ThreadDragDropObject and runs thDragDrop on a new thread.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using RenlaNix;
using ControlPanel;
using DragDropManager;
using EdlManager;
using ErrorManager;
using IpdConnection;
using IpdContextMenu;
using IpdDataObject;
using LorviDor;
using IpdUtilities;
using KeywordOperations;
using Log.CLog;
using MagicManager;
using MonitoringManager;
using PlayerControler;
using RemoteManager;
using ScreenManager;
using TimeLineObjects;

namespace PlaylistControler
{
	public partial class CPlaylistControler : IMonitorable, IChannelView
	{
        #region threads
		/// <summary>
		/// Worker loop that only ends when its thread is aborted; any other exception is logged and
		/// the loop waits again.
		/// </summary>
		public void doDequeueAppendQueue()
        {
			try
			{
                while (true)
                {
                    try
                    {
                        m_ManualResetEventAppendQueue.WaitOne();

                        // The event is reset only when the queue is empty, so while items remain
                        // it stays signalled and the loop returns here without blocking to test
                        // again.
                        if (m_QueueAppend.Count == 0)
                            m_ManualResetEventAppendQueue.Reset();
						
                        // Items stay queued while there is no main playlist or it is busy; the
                        // busy check is repeated before each item.
                        while (m_QueueAppend.Count > 0 && m_PlaylistsXT.MainPlaylist != null && !m_PlaylistsXT.MainPlaylist.OperationInProgress)
                        {
							AppendElementParameters element;
							lock(m_QueueAppend)
							{
								element = m_QueueAppend.Dequeue(); 
							}

							// An item for a different playlist means the controller now shows
							// another playlist, so every remaining request is dropped with it.
							if(element.m_InsertInPlaylistID != m_PlaylistItem.ID.Value)
							{
								m_QueueAppend.Clear();
							}
							else
							{
								// Replays the drop with the view as parent control and its
								// highlight tracker, keeping the request's group GUID and
								// apply-all choice.
								DragDrop(element.m_ddObjects, element.m_hitest, element.m_recuePlaylist, element.m_toAppendZone, (Control)m_View, m_View.m_HightLightTracker, element.m_operationGroupGuid, element.m_applyAll);
							}

							//Timeout de 2s 
							Thread.Sleep(2000);
						}
					}
                    catch (ThreadAbortException)
                    {
                        return;
                    }
					catch(Exception e)
					{
						CLog.Log.AddException(m_LogType,e);
					}
				}
            }
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			};
        }

        public void doDequeueCheckPosition()
        {
			try
			{
                while (true)
                {
                    try
                    {
						m_ManualResetEventCheckPosition.WaitOne();
						// Reset straight after waking; items queued while draining are still taken
						// because the inner loop tests Count each pass.
						m_ManualResetEventCheckPosition.Reset();
						
						while (m_QueueCheckPosition.Count > 0 && m_PlaylistsXT.MainPlaylist != null)
						{
							CheckPositionParameters element;
							lock(m_QueueCheckPosition)
							{
								element = m_QueueCheckPosition.Dequeue(); 
							}

							if(element.m_PlaylistID != m_PlaylistItem.ID.Value)
							{
								m_QueueCheckPosition.Clear();
							}
							else if(element.m_ElemGuid != Guid.Empty)
							{
								// Looks the element up by GUID so the check uses its current
								// position; if no element matches, nothing is checked for this
								// item.
								for (int i = 0; i < m_PlaylistItem.PlaylistElems.Count; i++)
								{
									if(((PlaylistElem)m_PlaylistItem.PlaylistElems[i].Value).ElemGuid.Value == element.m_ElemGuid)
									{
										m_View.CheckPlaylistAtThisPosition(element.m_PlaylistID, ((PlaylistElem)m_PlaylistItem.PlaylistElems[i].Value).IpdPosition.Value);
										break;
									}
								}
							}
							else
								m_View.CheckPlaylistAtThisPosition(element.m_PlaylistID, element.m_IpdPosition);

							//Timeout de 2s 
							Thread.Sleep(2000);
						}
					}
                    catch (ThreadAbortException)
                    {
                        return;
                    }
					catch(Exception e)
					{
						CLog.Log.AddException(m_LogType,e);
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			};
        }
        #endregion

        #region DragDrop Methods

        /// <summary>
        /// Takes screen coordinates and converts them to grid coordinates before hit-testing.
        /// </summary>
        public void DragDrop(RenlaNix.CExchangeObjects _ddObjects, int X, int Y, bool _recuePlaylist, bool _toAppendZone)
        {
			Point localPoint;
			DataGridView.HitTestInfo hitest;
			try
			{
         		localPoint = m_View.ClipListDataGrid.PointToClient(new Point(X, Y));
				hitest = m_View.ClipListDataGrid.HitTest(localPoint.X, localPoint.Y);

				// A drop below the grid's top edge (Y > 0 in grid coordinates) never recues;
				// recueing only survives a drop at or above that edge.
				if(localPoint.Y > 0)
				{
					if(_recuePlaylist == true)
						_recuePlaylist = false;
				}

				DragDrop(_ddObjects, hitest, _recuePlaylist, _toAppendZone, (Control)m_View, m_View.m_HightLightTracker, Guid.Empty, ApplyAll.None);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
        }

        public void DragDrop(RenlaNix.CExchangeObjects _ddObjects, System.Windows.Forms.DataGridView.HitTestInfo hitest, bool _recuePlaylist, bool _toAppendZone, Control _parentControl, HightLightTracker _hightLightTracker)
        {
            DragDrop(_ddObjects, hitest, _recuePlaylist, _toAppendZone, _parentControl, _hightLightTracker, Guid.Empty, ApplyAll.None);
        }

		public void DragDrop(RenlaNix.CExchangeObjects _ddObjects, System.Windows.Forms.DataGridView.HitTestInfo hitest, bool _recuePlaylist, bool _toAppendZone, Control _parentControl, HightLightTracker _hightLightTracker, Guid _operationGroupGuid, ApplyAll _applyAll)
		{
			// A new group GUID is used unless the caller passes a non-empty one to join an
			// existing group.
			Guid operationGroupGuid = Guid.NewGuid();
			List<int> OperationList = new List<int>();
			// Because m_ApplyAll is set to None here, the later choice between it and _applyAll
			// always yields _applyAll, e.g. None stays None and any other value is passed through.
			m_ApplyAll = ApplyAll.None;
			try
			{
				if(_operationGroupGuid != Guid.Empty)
				{
					operationGroupGuid = _operationGroupGuid;
				}
				m_DoDragDropRunning = false;
				// Check if the target playlist is in progress 
				if(hitest.RowIndex != -1 && !_toAppendZone && OperationInProgress())
					return;

				RenlaNix.CExchangeObjects lstPid = null;

				ThreadDragDropObject threadDragDropObject = null;

				// Only a drop onto a row outside the append zone collects the Playlist-typed
				// objects, walking backwards so they end up in reverse order.
				if(this.m_View != null && hitest.RowIndex != -1 && _toAppendZone == false)
				{
					lstPid = new RenlaNix.CExchangeObjects(this.m_View.ParentForm);
					for(int i = _ddObjects.Count-1; i >= 0; i--)
					{
						if(_ddObjects[i].Type == ExchangeObjectType.Playlist)
						{	
							lstPid.Add(_ddObjects[i]);
						}
					}
				}
				// The reversed list is used only when every dropped object is a playlist; with
				// three playlists dropped, thDragDrop gets them last first. An empty drop on a row
				// also matches, with zero and zero.
				if (this.m_View != null && lstPid != null && lstPid.Count == _ddObjects.Count)
				{
					threadDragDropObject = new ThreadDragDropObject(lstPid, _recuePlaylist, _toAppendZone, hitest, _parentControl, _hightLightTracker, operationGroupGuid, (m_ApplyAll != _applyAll ? _applyAll : m_ApplyAll));
				}
				else
				{
					threadDragDropObject = new ThreadDragDropObject(_ddObjects, _recuePlaylist, _toAppendZone, hitest, _parentControl, _hightLightTracker, operationGroupGuid, (m_ApplyAll != _applyAll ? _applyAll : m_ApplyAll));
				}
				
				if(threadDragDropObject != null)
				{
                    // The drop runs on its own thread so the caller returns at once.
                    Thread thDragDropMethod = new Thread(thDragDrop);
					thDragDropMethod.Name = ("Playlist - ThreadDragDrop");
					thDragDropMethod.Start(threadDragDropObject);
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType,e);
			}
		}
		#endregion
    }
}
