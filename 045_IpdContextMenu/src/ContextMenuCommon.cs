/*
 * Drives a submenu that lists network XT machines and, on a click, copies the selected grid items
 * to the chosen XT and storage page. The constructor attaches to a parent ToolStripMenuItem and
 * leaves a "ToLoad" placeholder. Opening the drop-down calls RefreshMenu, which reads the Storage
 * table through GetAllNetworkXTWithIP and builds one entry per XT with ten page sub-entries;
 * closing it restores the placeholder. Each XT and page entry carries its action, serial number
 * and page in its Tag, which toolStripMenuItem_Click unpacks, reports to Click subscribers and
 * routes to the asset, playlist or timeline copy. The caller sets ListID, CurrentType and the
 * timecodes before the menu opens.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;

namespace IpdContextMenu
{
	public class CopyByGigE : IDisposable
	{
		/// <summary>
		/// With a null _Father nothing is stored or subscribed, so no refresh or copy can ever be
		/// triggered through this object.
		/// </summary>
		public CopyByGigE(ToolStripMenuItem _Father, IPClipManager.CIPClipManager _IPClipManager, CIPRemoteConstants.GridElementType _ElementType)
		{
			try
			{
				if (_Father != null)
				{
					m_Father = _Father;
					m_IPClipManager = _IPClipManager;
					m_CurrentType = _ElementType;
					
					InitToolStrip();
					ChangeLanguage();
					// The placeholder gives the parent a child before the first opening;
					// RefreshMenu clears it and m_Father_DropDownClosed puts it back.
					m_Father.DropDownItems.Add("ToLoad");
	
					m_Father.DropDownOpening += new EventHandler(m_Father_DropDownOpening);
					m_Father.DropDownClosed += new EventHandler(m_Father_DropDownClosed);
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ChangeLanguage()
		{
		}
		private void InitToolStrip()
		{
		}

		/// <summary>
		/// Builds the menu depending on the grid type selected (asset or asset item)
		/// </summary>
		private void RefreshMenu()
		{
			CIpRemoteDb.CIpRemoteDb IPRemoteDb = null;

			try
			{
				ChangeLanguage();
				// Items are rebuilt from scratch on every opening, so the XT list reflects the
				// Storage table at that moment.
				m_Father.DropDownItems.Clear();
				// The action defaults to CopyByGigE; playlist-element and timeline grids switch it
				// to FlattenToXT, and the chosen value goes into every entry's Tag.
				MenuItem _Menu = MenuItem.CopyByGigE;

				if(m_CurrentType == CIPRemoteConstants.GridElementType.GE_ASSET || m_CurrentType == CIPRemoteConstants.GridElementType.GE_ASSET_ITEM)
				{
					// For asset and asset item grids the train query runs once per opening and its
					// result sits in m_IsOnlyTrainSelectedCache until the reset at the end of this
					// method.
					IsOnlyTrainSelected(m_ListID);
				}

				if( m_CurrentType == CIPRemoteConstants.GridElementType.GE_PLAYLISTELEM ||
					m_CurrentType == CIPRemoteConstants.GridElementType.GE_TIMELINE
					)
				{
					_Menu = MenuItem.FlattenToXT;
				}

				if(m_DisplayRestoreToXT)
				{
					// Gets all network XT, thrown the IPRemoteDb
					Dictionary<int, string> NetworkXt = GetAllNetworkXTWithIP();
					// GetAllNetworkXTWithIP returns null after a logged failure; the empty
					// fallback then yields a menu with no XT entries.
					foreach(KeyValuePair< int, string> de in NetworkXt ?? new Dictionary<int, string>())
					{
						ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(de.Value);
						toolStripMenuItem.Click  += new EventHandler(toolStripMenuItem_Click);
						// The XT entry itself carries 0xFF as its page byte, while its sub-entries
						// carry a page number; clicking either one reaches
						// toolStripMenuItem_Click.
						toolStripMenuItem.Tag = new object[] { _Menu, de.Key, (byte) 0xFF};
						toolStripMenuItem.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[290];
						// Entries copy the parent's enabled state, so a disabled parent yields
						// disabled entries that cannot start a copy.
						toolStripMenuItem.Enabled = m_Father.Enabled;
						m_Father.DropDownItems.Add((ToolStripItem)toolStripMenuItem);

						// Build the storage pages submenus
						for(int i = 1; i <= 10; i++)
						{
							ToolStripMenuItem _SubItem = new ToolStripMenuItem();
							_SubItem.Text = JallaDex.JallaDex.RsxMgr.GetString("PAGE")+" "+i.ToString();
							_SubItem.Enabled = m_Father.Enabled;
							// Pages 1 to 9 carry their own number and the tenth entry carries 0;
							// for example "PAGE 10" has page byte 0 and Name "9", since Name is
							// the zero-based index i-1.
							if(i == 10)
								_SubItem.Tag = new object[] { _Menu, de.Key, (byte) 0x00};
							else
								_SubItem.Tag = new object[] { _Menu, de.Key, (byte) i };
							_SubItem.Name = (i-1).ToString();
							_SubItem.Click += new EventHandler(toolStripMenuItem_Click);
							toolStripMenuItem.DropDownItems.Add(_SubItem);
						}
					}
				}
				
				// Clearing the cache here makes the next opening query again instead of reusing a
				// result from an earlier selection.
				m_IsOnlyTrainSelectedCache = null;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (IPRemoteDb != null )
					{
						IPRemoteDb.Destroy();
						IPRemoteDb = null;
					}
				}
				catch(Exception e) { Log.CLog.Log.AddException( m_LogType, e ); }
			}
		}

		///<Summary>
		///Checks whether the selection contains train asset items.
		///
		///returns false if none of the selected items is a train, true otherwise (also on error)
		///</Summary>
		public bool IsOnlyTrainSelected(List<int> _ListID)
		{
			// Starts true, so a null or empty list, a non-OK return code or an exception all leave
			// the result true.
			bool bRet = true;
			CIpRemoteDb.CIpRemoteDb IPRemoteDb = null;

			try
			{
				if(_ListID != null && _ListID.Count > 0)
				{
					// Once set, the cache is returned for any later non-empty list without
					// checking which IDs it holds, until RefreshMenu resets it.
					if(m_IsOnlyTrainSelectedCache == null)
					{
						object SQLResult = null;
						System.Text.StringBuilder SQLCmd = new System.Text.StringBuilder();

						switch(m_CurrentType)
						{
							case CIPRemoteConstants.GridElementType.GE_ASSET:
								// Counts the selected assets that have no online, AS_TAKE item
								// flagged as a train.
								SQLCmd.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE ( " +
									"SELECT Count(AssetItem.ID) FROM AssetItem WHERE " +
									" AssetItem.AssetID = Asset.ID AND Online = "+ ((int) CIPRemoteConstants.OnlineStatus.Online).ToString() +
									" AND Status = "+ ((int) CIPRemoteConstants.AssetItemStatus.AS_TAKE).ToString() +
									" AND IsTrain = 1) = 0 AND ID IN (");
								break;

							case CIPRemoteConstants.GridElementType.GE_ASSET_ITEM:
								// Counts the selected items that are online, in AS_TAKE status and
								// not flagged as a train.
								SQLCmd.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE " +
									"Online = "+ ((int) CIPRemoteConstants.OnlineStatus.Online).ToString() +
									" AND Status = "+ ((int) CIPRemoteConstants.AssetItemStatus.AS_TAKE).ToString() +
									" AND IsTrain = 0 AND ID IN (");
								break;
						}


						foreach(int ID in _ListID)
							SQLCmd.Append(ID.ToString()+",");
						// Every ID is followed by a comma, so the last comma is overwritten with
						// the closing parenthesis; IDs 4 and 7 give "ID IN (4,7)".
						SQLCmd[SQLCmd.Length-1] = ')';

						IPRemoteDb = new CIpRemoteDb.CIpRemoteDb("IsTrainSelected", m_LogType);

						if(IPRemoteDb.ExecScalar(ref SQLResult, SQLCmd.ToString(), true) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
						{
							// If the count equals the number of IDs, every selected entry passed
							// the filter and the result is false; with IDs 4 and 7 and a count of
							// 1 it stays true.
							if(_ListID.Count == Convert.ToInt32(SQLResult.ToString()))
								bRet = false;
						}

						// A non-OK return code is cached as well, as true.
						m_IsOnlyTrainSelectedCache = bRet;
					}
					else
						bRet = m_IsOnlyTrainSelectedCache.Value;
				}
			}
			catch (Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
				// An exception leaves the cache unset, so the next call queries again.
				bRet = true;
			}
			finally
			{
				try
				{
					if (IPRemoteDb != null )
					{
						IPRemoteDb.Destroy();
						IPRemoteDb = null;
					}
				}
				catch(Exception e) { Log.CLog.Log.AddException( m_LogType, e ); }
			}

			return bRet;
		}

		/// <Summary>
		/// Checks whether the selected items can be copied by Gigabit Ethernet.
		/// </Summary>
		public bool ICanCopyByGigE(List<int> _ListID)
		{
			// Always available
			return true;
		}

		/// <summary>
		/// Transfers a resource (asset or asset item) to a Xt Gigabit Ethernet.
		/// </summary>
		/// <param name="_ListID">The IDs in the Asset or AssetItem table depending on the interface request</param>
		/// <param name="_LsmSerialNum">The serial number of the destination Xt</param>
		/// <param name="_PageNum">The destination storage page</param>
		private void DoCopyByGigE(List<int> _ListID, int _LsmSerialNum, Byte _PageNum)
		{
			// Boundaries count as unchanged when HaveBoudariesChanged returns false or throws, and
			// the copy then passes null timecodes instead of TCIN and TCOUT.
			bool _HaveBoundariesChanged = false;

            try
            {
                if (!XFileManager.CXFileManager.XFileManager.HaveBoudariesChanged(_ListID, m_TCIN, m_TCOUT, out _HaveBoundariesChanged))
                {
                    _HaveBoundariesChanged = false;
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
                _HaveBoundariesChanged = false;
            }

			try
			{
				// Asset item grids use CopyAssetItemToGigabit; every other grid type reaching this
				// method uses CopyAssetToGigabit.
				if(m_CurrentType == CIPRemoteConstants.GridElementType.GE_ASSET_ITEM)
				{
					if( _HaveBoundariesChanged )
					{
						XFileManager.CXFileManager.XFileManager.CopyAssetItemToGigabit(_LsmSerialNum, _PageNum, 0xFF, m_TCIN, m_TCOUT, _ListID.ToArray());
						// Only after an asset item copy with changed boundaries is
						// ResetInOutToOriginalValue called, and only when a player is attached.
						if (m_PlayerControler != null)
							m_PlayerControler.ResetInOutToOriginalValue ();
					}
					else
						XFileManager.CXFileManager.XFileManager.CopyAssetItemToGigabit(_LsmSerialNum, _PageNum, 0xFF, null, null, _ListID.ToArray());
				}
				else
				{
					if( _HaveBoundariesChanged )
					{
						XFileManager.CXFileManager.XFileManager.CopyAssetToGigabit(_LsmSerialNum, _PageNum, 0xFF, m_TCIN, m_TCOUT, _ListID.ToArray());
					}
					else
						XFileManager.CXFileManager.XFileManager.CopyAssetToGigabit(_LsmSerialNum, _PageNum, 0xFF, null, null, _ListID.ToArray());
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void DoCopyPlaylist(List<int> _ListID, int _LsmSerialNum, Byte _PageNum)
		{
			try
			{
				PlaylistControler.PlaylistElemManager.PlaylistElemMgr.FlattenToXT(_ListID, _LsmSerialNum, _PageNum);
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void DoCopyTimeline(List<int> _ListID, int _LsmSerialNum, Byte _PageNum)
		{
			try
			{
				// Unlike the playlist path, the timeline copy passes the IDs as an array and no
				// timecodes.
				XFileManager.CXFileManager.XFileManager.CopyTlToGigabit(_LsmSerialNum, _PageNum, 0xFF, _ListID.ToArray());
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Gets the serial number and name of every network XT having an IP address.
		/// </summary>
		protected Dictionary<int, string> GetAllNetworkXTWithIP()
		{
			CIpRemoteDb.CIpRemoteDb IPRemoteDb = null;
			System.Data.SqlClient.SqlDataReader Reader = null;
			Dictionary<int, string> NetworkXt = new Dictionary<int, string>();

			try
			{
				IPRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllNetworkXT", m_LogType);
				// Keeps storages whose TypeMachine, State and Mode match the parameter rules and
				// whose IpAddress is neither NULL nor empty, ordered by NumUser.
				string SQLCmd = "SELECT SerialNumber, Name FROM Storage WHERE TypeMachine <> @1 AND State != @2 AND Mode=@3 AND IpAddress is not NULL AND IpAddress != '' ORDER BY NumUser";

				// If Status is not 1 no query runs and an empty dictionary is returned.
				if(IPRemoteDb.Status == 1)
				{
					object[] Params = new object[] {
						CIPRemoteConstants.TypeMachine.FILE,
						CIPRemoteConstants.StorageState.OFFLINE,
						CIPRemoteConstants.Mode.NORMAL };

					if(IPRemoteDb.Select(ref Reader, SQLCmd, Params) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode) TorvoLinReturnCode.General.Default.OK)
					{
						while(Reader.Read())
						{
							// Rows with a NULL serial or name are skipped; a duplicate serial
							// makes Add throw, which the catch turns into a null result.
							if(!Reader.IsDBNull(0) && !Reader.IsDBNull(1))
								NetworkXt.Add(Reader.GetInt32(0), Reader.GetString(1));
						}
						Reader.Close();
						// Nulling the reader after closing keeps the finally block from closing it
						// again; it closes it there only when an exception left it open.
						Reader = null;
					}
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
				// Callers get null rather than a partial dictionary after any failure; the finally
				// block still closes the reader and destroys IPRemoteDb.
				return null;
			}
			finally
			{
				try
				{
					if (Reader != null)
					{
						Reader.Close();
						Reader = null;
					}
					if (IPRemoteDb != null )
					{
						IPRemoteDb.Destroy();
						IPRemoteDb = null;
					}
				}
				catch(Exception e) { Log.CLog.Log.AddException( m_LogType, e ); }
			}

			return NetworkXt;
		}

		private void m_Father_DropDownClosed(object sender, EventArgs e)
		{
			try
			{
				// Swapping the built entries for the placeholder leaves the next opening to
				// rebuild them from current data.
				m_Father.DropDownItems.Clear();
				m_Father.DropDownItems.Add("ToLoad");
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
			}
		}

		private void m_Father_DropDownOpening(object sender, EventArgs e)
		{
			try
			{
				RefreshMenu();
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
			}
		}

		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			// These start at -1 and 0xFF but are overwritten from the Tag before any use.
			int LsmSerialNum = -1;
			byte PageNum = 0xFF;

			try
			{
				ToolStripMenuItem Item = sender as ToolStripMenuItem;
				// A non-menu sender or an empty selection does nothing; the Tag layout is action,
				// serial number, page byte, as built in RefreshMenu.
				if(Item != null && m_ListID != null && m_ListID.Count > 0)
				{
					object[] Params = (object[]) Item.Tag;
					MenuItem _Menu = (MenuItem) Params[0];
					LsmSerialNum = (int) Params[1];
					PageNum = (byte) Params[2];

					// Subscribers are notified before the copy runs, with the same action, serial
					// and page.
					if(m_ClickHandler != null)
						m_ClickHandler(sender, new CopyByGigEEventArgs(_Menu, LsmSerialNum, PageNum));

					switch(_Menu)
					{
						case MenuItem.CopyByGigE:
							if(ICanCopyByGigE(m_ListID))
								DoCopyByGigE(m_ListID, LsmSerialNum, PageNum);
							break;

						case MenuItem.FlattenToXT:
							// FlattenToXT only acts for playlist-element and timeline grids, the
							// same types that choose it in RefreshMenu.
							if(m_CurrentType == CIPRemoteConstants.GridElementType.GE_PLAYLISTELEM)
								DoCopyPlaylist(m_ListID, LsmSerialNum, PageNum);
							else if(m_CurrentType == CIPRemoteConstants.GridElementType.GE_TIMELINE)
								DoCopyTimeline(m_ListID, LsmSerialNum, PageNum);
							break;
					}

					Tools.HideWholeMenu(Item);
				}
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
			}
		}

		public void Dispose()
		{
			try
			{
				if(m_Father != null)
				{
					// Removing through new delegates works because delegate equality compares
					// target and method, so these match the handlers added in the constructor.
					m_Father.DropDownOpening -= new EventHandler(m_Father_DropDownOpening);
					m_Father.DropDownClosed -= new EventHandler(m_Father_DropDownClosed);
				}
				if(m_IPClipManager != null)
					m_IPClipManager = null;
				if(m_ParentControl != null)
					m_ParentControl = null;
				if(m_PlayerControler != null)
					m_PlayerControler = null;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		// Declaration of the Copy by Giga Ethernet EventHandler
		private EventHandler m_ClickHandler;


		// Declaration of the Copy by Giga Ethernet Event
		public event EventHandler Click
		{
			// Synchronized accessors lock on this instance, so concurrent add and remove calls do
			// not lose subscribers.
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )] 
			add { m_ClickHandler += value; } 
			[System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.Synchronized )] 
			remove { m_ClickHandler -= value; } 
		}

		#region Declaration

		public enum MenuItem		// Copy By Gig Menu Parameters declarations
		{
			CopyByGigE = 0,
			FlattenToXT = 1,
		};

		public int BinID
		{
			get
			{
				return m_BinID;
			}
			set
			{
				m_BinID = value;
			}
		}

		public List<int> ListID
		{
			get
			{
				return m_ListID;
			}
			set
			{
				m_ListID = value;
			}
		}

		public CIPRemoteConstants.GridElementType CurrentType
		{
			get
			{
				return m_CurrentType;
			}
			set
			{
				m_CurrentType = value;
			}
		}

		public Control ParentControl
		{
			get
			{
				return m_ParentControl;
			}
			set
			{
				m_ParentControl = value;
			}
		}

		public bool DisplayRestoreToXT
		{
			get
			{
				return m_DisplayRestoreToXT;
			}
			set
			{
				m_DisplayRestoreToXT = value;
			}
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCIN
		{
			get
			{
				return m_TCIN;
			}
			set
			{
				m_TCIN = value;
			}
		}

		public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode TCOUT
		{
			get
			{
				return m_TCOUT;
			}
			set
			{
				m_TCOUT = value;
			}
		}

		public PlayerControler.CPlayerControler PlayerControler
		{
			get
			{
				return m_PlayerControler;
			}
			set
			{
				m_PlayerControler = value;
			}
		}

		// Properties
		private int m_BinID = -1;

		// Member variables.
		private List<int> m_ListID;
		private CIPRemoteConstants.GridElementType m_CurrentType;
		private ToolStripMenuItem m_Father;
		private IPClipManager.CIPClipManager m_IPClipManager;
		private Control m_ParentControl;
		/// <summary>
		/// Defaults to true, so the XT entries are built unless a caller turns them off.
		/// </summary>
		private	bool m_DisplayRestoreToXT = true;
		/// <summary>
		/// TCIN and TCOUT reach the copy only when HaveBoudariesChanged reports a change.
		/// </summary>
		private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TCIN;
		private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_TCOUT;
		private PlayerControler.CPlayerControler m_PlayerControler;
		private ToolStripMenuItem tsmiDefaultXT;

		/// <summary>
		/// Null means no train query has run since the last RefreshMenu.
		/// </summary>
		private bool? m_IsOnlyTrainSelectedCache = null;
		#endregion
		private int m_LogType = 93;
	}

	// The purpose of this class is to pass some parameters to the event handler
	class CopyByGigEEventArgs : EventArgs 
    {
		public CopyByGigE.MenuItem MenuItem
		{
			get
			{
				return m_MenuItem;
			}
		}
		
		public int LsmSerialNum
		{
			get
			{
				return m_LsmSerialNum;
			}
		}

		public byte PageNum
		{
			get
			{
				return m_PageNum;
			}
		}

		// Member variables.
		private CopyByGigE.MenuItem m_MenuItem;
		private int m_LsmSerialNum = -1;
		private byte m_PageNum = 0xFF;
		private int m_LogType = 93;

		/// <summary>
		/// Carries the clicked action, XT serial number and page byte; the field defaults are
		/// always replaced here.
		/// </summary>
		public CopyByGigEEventArgs(CopyByGigE.MenuItem _MenuItem, int _LsmSerialNum, byte _PageNum)
		{
			try
			{
				m_MenuItem = _MenuItem;
				m_LsmSerialNum = _LsmSerialNum;
				m_PageNum = _PageNum;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
