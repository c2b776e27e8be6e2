/*
 * Builds a snapshot of the controller's playlist state when a monitor asks for one. GetData first
 * writes single-value rows into the grid: playlist ids, the on-air and cued elements,
 * pending-operation counters, linked playlists and the append-queue size. It then builds five
 * tables: every element with its timing and bounds, the last identifiant entry of each SYNCHRO
 * element, the undo history, pending operations keyed by ticket, and received tickets. The values
 * are read from PlaylistItem, m_elemOnAir, m_elemCued, m_PlaylistsXT, the static
 * PlaylistsXT.s_PlaylistList and m_QueueAppend.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using static RenlaNix.CIPRemoteConstants;
using LicenceMgr;
using UndoManager;
using MonitoringManager;
using IpdDataObject;
using MacroCommandes;
using CIpRemoteCom;
using RemoteManager;
using RenlaNix;


namespace PlaylistControler
{
    public partial class CPlaylistControler : MonitoringManager.IMonitorable
    {


        #region Monitorable Members

		/// <summary>
		/// Méthode pour ajouter les variables à surveiller.
		/// </summary>
		public void GetData(MonitoringManager.MonitoringType _Type, ref MonitoringManager.IGrid _Grid, ref MonitoringManager.ILists _List)
		{

			// The whole body sits in one try block, so a failure at any step stops the rest of the
			// snapshot. Rows and lists already added to _Grid and _List are not removed.
			try
			{
			
				// Les Grilles
				_Grid.AddValue("Playlist ID", ((PlaylistItem != null) ? PlaylistItem.ID.Value.ToString() : "0"));
				// Each of these rows falls back to "0" when PlaylistItem is null, so the grid
				// keeps the same row names whether or not a playlist is loaded.
				_Grid.AddValue("Playlist LsmSerialNum", ((PlaylistItem != null) ? PlaylistItem.LsmSerialNum.Value.ToString() : "0"));
				_Grid.AddValue("Playlist Elem Count", ((PlaylistItem != null) ? PlaylistItem.PlaylistElems.Count.ToString() : "0"));
				
				// m_elemOnAir and m_elemCued are checked separately; either one can be null while
				// the other is set.
				_Grid.AddValue("On Air Element ID", ((m_elemOnAir != null) ? m_elemOnAir.ID.Value.ToString() : "0"));
				_Grid.AddValue("On Air Element IpPosition", ((m_elemOnAir != null) ? m_elemOnAir.IpdPosition.Value.ToString() : "0"));

				
				_Grid.AddValue("Cued Element ID", ((m_elemCued != null) ? m_elemCued.ID.Value.ToString() : "0"));
				_Grid.AddValue("Cued Element IpPosition", ((m_elemCued != null) ? m_elemCued.IpdPosition.Value.ToString() : "0"));

				_Grid.AddValue("Operation pending count", m_PlaylistsXT.MainPlaylist.OperationInProgressCount.ToString());
				// The colour argument shows this row in red while an operation is in progress and
				// in green otherwise.
				_Grid.AddValue("Operation In Progress ", m_PlaylistsXT.MainPlaylist.OperationInProgress.ToString(), (m_PlaylistsXT.MainPlaylist.OperationInProgress == true ? System.Drawing.Color.Red : System.Drawing.Color.Green));
				// Like the lines above, this one checks PlaylistItem for null before reading it.
				_Grid.AddValue("Clip count in DB", ((PlaylistItem != null && PlaylistItem.ClipCount != null) ? PlaylistItem.ClipCount.Value.ToString() : "0"));
				// s_PlaylistList is read through the type PlaylistsXT, not through the
				// m_PlaylistsXT instance.
				_Grid.AddValue("Linked To Count", ((PlaylistsXT.s_PlaylistList == null) ? "0" : PlaylistsXT.s_PlaylistList.Count.ToString()));

				// With no list, or one linked playlist or fewer, the per-playlist rows are skipped.
				if (PlaylistsXT.s_PlaylistList != null && PlaylistsXT.s_PlaylistList.Count > 1)
				{
					for (int i = 0; i < PlaylistsXT.s_PlaylistList.Count; i++)
					{

						// This compares object references. Each entry whose PlaylistItem is the
						// very object held by the main playlist gets the MAIN label, and every
						// other entry gets the plain label.
						if (m_PlaylistsXT.MainPlaylist.PlaylistItem == PlaylistsXT.s_PlaylistList[i].PlaylistItem)
						{
							_Grid.AddValue("Linked To MAIN Playlist Lsm Num : ", PlaylistsXT.s_PlaylistList[i].PlaylistItem.LsmPlaylistNum.ToString());	
						}
						else
						{
							_Grid.AddValue("Linked To Playlist Lsm Num : ", PlaylistsXT.s_PlaylistList[i].PlaylistItem.LsmPlaylistNum.ToString());	
						}

					}
				}

				_Grid.AddValue("Queue append count : ", this.m_QueueAppend.Count.ToString());


				// Rows come out in the order of PlaylistItem.PlaylistElems. The ordering by
				// IpdPosition in the title depends on how that collection is ordered.
				MonitoringManager.List list = new MonitoringManager.List(1, "Elemens triés pas IPDPosition");
				// The column order here is the argument order of both AddRow calls below. Each
				// call passes 23 values, so adding or moving a column means changing both calls.
				list.AddColumn("ID");
				list.AddColumn("PlaylistElemNum");
				list.AddColumn("ClipLouthID");
				list.AddColumn("REAL VarID");
				list.AddColumn("Name");
				list.AddColumn("Boundaries Mode");
				list.AddColumn("On Air Time");
				list.AddColumn("On Air Time AWRL");
				list.AddColumn("Position");
				list.AddColumn("Loop ID");
				list.AddColumn("IpdPosition");
				list.AddColumn("Borne In");
				list.AddColumn("Borne In Hex");
				list.AddColumn("Borne Out");
				list.AddColumn("Borne Out Hex");
				list.AddColumn("TypeBorneOut");
				list.AddColumn("Elem Type");
				list.AddColumn("Is On Air");
				list.AddColumn("Is On Cued");
				list.AddColumn("Is In Group");
				list.AddColumn("ElemGuid");
				list.AddColumn("IsFirstElemOfLoop");
				list.AddColumn("IsLastElemOfLoop");

				// Both variables are declared outside the loops, and fullname is used again by the
				// Identifiants table below.
				string fullname = "";
				string varID = "";

				for (int i = 0; i < PlaylistItem.PlaylistElems.Count; i++)
				{
					// varID and fullname are reset per row: a SYNCHRO element with neither
					// ClipName nor NameVirtual shows an empty name.
					varID = "";
					fullname = "";

					// Only SYNCHRO elements get the full clip row; every other element type takes
					// the effect branch.
					if (PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.SYNCHRO)
					{
						// ClipName is used in preference to NameVirtual when both are set.
						if (PlaylistItem.PlaylistElems[i].Value.ClipName.Value != null)
						{
							fullname = PlaylistItem.PlaylistElems[i].Value.ClipName.Value.Trim();
						}
						else if (PlaylistItem.PlaylistElems[i].Value.NameVirtual.Value != null)
						{
							fullname = PlaylistItem.PlaylistElems[i].Value.NameVirtual.Value.Trim();
						}
						
						// VarID is checked both for IsNull and for a null Value before Trim is
						// called on it.
						if (!PlaylistItem.PlaylistElems[i].Value.VarID.IsNull && PlaylistItem.PlaylistElems[i].Value.VarID.Value != null)
						{
							varID = PlaylistItem.PlaylistElems[i].Value.VarID.Value.Trim();
						}

						// Video bounds appear twice, once in decimal and once through {0:X} in
						// uppercase hex. For example, a VideoBorneIn of 255 gives "255" and "FF".
						// Both on-air times use ToStringWithDate.
						list.AddRow(PlaylistItem.PlaylistElems[i].Value.ID.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.PlaylistElemNum.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.ClipLouthID.Value.ToString(),
									varID,
									fullname,
									PlaylistItem.PlaylistElems[i].Value.BoundariesMode.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.OnAirTime.Value.ToStringWithDate(),
									PlaylistItem.PlaylistElems[i].Value.OnAirTimeAsWillRunLog.Value.ToStringWithDate(),
									PlaylistItem.PlaylistElems[i].Value.Position.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IDLoop.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.VideoBorneIn.Value.ToString(),
									string.Format("{0:X}", PlaylistItem.PlaylistElems[i].Value.VideoBorneIn.Value),
									PlaylistItem.PlaylistElems[i].Value.VideoBorneOut.Value.ToString(),
									string.Format("{0:X}", PlaylistItem.PlaylistElems[i].Value.VideoBorneOut.Value),
									PlaylistItem.PlaylistElems[i].Value.TypeBorneOut.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.ElemType.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.isCurrentElemOnAir.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.isNextElemOnAir.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value.ToString());
					}
					else //C'est un effect
					{
						// For effects most cells are blank. The Comment text goes in the fourth
						// column, under "REAL VarID", while ID, Position, IDLoop, IpdPosition,
						// ElemType, group, guid and loop flags stay in their usual columns.
						list.AddRow(PlaylistItem.PlaylistElems[i].Value.ID.Value.ToString(),
									"",
									"",
									PlaylistItem.PlaylistElems[i].Value.Comment.Value.ToString().Trim(),
									"",
									"",
									"",
									"",
									PlaylistItem.PlaylistElems[i].Value.Position.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IDLoop.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IpdPosition.Value.ToString(),
									"",
									"",
									"",
									"",
									"",
									PlaylistItem.PlaylistElems[i].Value.ElemType.Value.ToString(),
									"",
									"", 
									PlaylistItem.PlaylistElems[i].Value.IsInGroupID.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.ElemGuid.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IsFirstElemOfLoop.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.IsLastElemOfLoop.Value.ToString());
					}


				}

				_List.AddList(list); 


				// Only SYNCHRO elements get a row in this table; effect elements add nothing to
				// it.
				list = new MonitoringManager.List(1, "Identifiants");
				list.AddColumn("ID");
				list.AddColumn("PlaylistElemNum");
				list.AddColumn("Name");
				list.AddColumn("AssetItemID");
				list.AddColumn("AssetGuid");
				list.AddColumn("ClipLouthID");
				list.AddColumn("VarID");
				list.AddColumn("Index");

				Guid identifiantAssetGuid = Guid.Empty;
				string identifiantAssetLouthID = "";
				string identifiantClipLouthID = "";
				int    identifiantIndex = 0;

				for (int i = 0; i < PlaylistItem.PlaylistElems.Count; i++)
				{
					// These values are reset for each element, so an element without identifiants
					// shows Guid.Empty, empty strings and index 0 rather than the previous
					// element's values.
					identifiantAssetGuid = Guid.Empty;
					identifiantAssetLouthID = "";
					identifiantClipLouthID = "";
					identifiantIndex = 0;

					if (PlaylistItem.PlaylistElems[i].Value.ElemType.Value == ElemPlsType.SYNCHRO)
					{
						if (PlaylistItem.PlaylistElems[i].Value.ClipName.Value != null)
						{
							fullname = PlaylistItem.PlaylistElems[i].Value.ClipName.Value;
						}
						else if (PlaylistItem.PlaylistElems[i].Value.NameVirtual.Value != null)
						{
							fullname = PlaylistItem.PlaylistElems[i].Value.NameVirtual.Value;
						}
						

						// Only the last entry of IdentifiantPlaylistElems is shown. With three
						// entries, index 2 is read.
						if (PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems.Count > 0)
						{
							identifiantAssetGuid = PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems[PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems.Count - 1].AssetGuid.Value;
							// identifiantAssetLouthID takes the entry's ClipLouthID and
							// identifiantClipLouthID takes its VarID. They land in the ClipLouthID
							// and VarID columns, in that order.
							identifiantAssetLouthID = PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems[PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems.Count - 1].ClipLouthID.Value;
							identifiantClipLouthID = PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems[PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems.Count - 1].VarID.Value;
							identifiantIndex = PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems[PlaylistItem.PlaylistElems[i].Value.IdentifiantPlaylistElems.Count - 1].Index.Value;	
						}
						list.AddRow(PlaylistItem.PlaylistElems[i].Value.ID.Value.ToString(),
									PlaylistItem.PlaylistElems[i].Value.PlaylistElemNum.Value.ToString(),
									fullname,
									PlaylistItem.PlaylistElems[i].Value.AssetItemID.Value.ToString(),
									identifiantAssetGuid.ToString(),
									identifiantAssetLouthID,
									identifiantClipLouthID,
									identifiantIndex.ToString()
									);
					}



				}

				_List.AddList(list); 

				// The first number passed to the List constructor is 2 here. The two element
				// tables above both use 1, and the pending and ticket tables below both use 3.
				list = new MonitoringManager.List(2, "Undo");
				list.AddColumn("Value");
				list.AddColumn("Operation Group Guid");

				// The command list comes from the main playlist's undo manager. The row whose
				// index equals CurrentPosition is coloured magenta to mark the manager's current
				// place in the history.
				List<UndoManager.Command> undoList = m_PlaylistsXT.MainPlaylist.m_undoManager.GetCommandList();
				for (int i = 0; i < undoList.Count; i++)
				{
					if (i == m_PlaylistsXT.MainPlaylist.m_undoManager.CurrentPosition)
					{
						// Each command is cast to PlaylistCommand to read m_OperationGroupGuid. A
						// command of any other type throws InvalidCastException, which ends the
						// snapshot through the catch block.
						list.AddRow(System.Drawing.Color.Magenta, undoList[i].ToString(), ((PlaylistCommand)undoList[i]).m_OperationGroupGuid.ToString());
					}
					else
					{
						list.AddRow(undoList[i].ToString(), ((PlaylistCommand)undoList[i]).m_OperationGroupGuid.ToString());
					}
				}

				_List.AddList(list); 

				list = new MonitoringManager.List(2, "Redo");

				// Pending operations are listed one row per dictionary entry, with the uint key as
				// the ticket, in the dictionary's enumeration order.
				list = new MonitoringManager.List(3, "Operation Pending");
				list.AddColumn("Ticket");
				list.AddColumn("Description");
				list.AddColumn("Insert Time");

				Dictionary<uint, OperationDataInProgress > pending = m_PlaylistsXT.MainPlaylist.OperationPending;
				foreach (KeyValuePair<uint, OperationDataInProgress > entry in pending)
				{
					list.AddRow(entry.Key.ToString(), entry.Value.Description.ToString(), entry.Value.InsertTime.ToString());
				}

				_List.AddList(list); 

				list = new MonitoringManager.List(3, "Tickets received");
				list.AddColumn("Ticket");

				// Each received ticket becomes a one-cell row in the order that ListTicketReceived
				// enumerates.
				foreach (uint ticket in m_PlaylistsXT.MainPlaylist.ListTicketReceived)
				{
					list.AddRow(ticket.ToString());
				}

				_List.AddList(list);
			}
			catch (Exception ex)
			{
				// The exception is logged under m_LogType and not rethrown, so the monitoring
				// caller gets a partial snapshot rather than an error.
				Log.CLog.Log.AddException(m_LogType, ex);
			}

    
        }
		
        #endregion
    }
}
