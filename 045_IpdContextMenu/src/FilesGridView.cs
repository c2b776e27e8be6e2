/*
 * Builds and runs a right-click menu for a grid of media items whose ids the owner places in
 * ListID. InitToolStrip creates ten items, each tagged with a MenuItem value and wired to one
 * shared click handler, but puts only Delete, a separator and the two XML metadata items on the
 * strip. RefreshMenu then enables Delete and shows the separator from the user's delete right, and
 * ChangeLanguage sets the texts of all ten items from resource strings. A click passes the
 * selected ids to the file manager or metadata manager. Apart from the accessors and the empty
 * constructor, each method catches and logs its exceptions rather than throwing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;


namespace IpdContextMenu
{
	public class FilesGridView : ContextMenuBase,IDisposable
	{
		 /// <summary>
		 /// The click handler casts an item's Tag back to this enum to pick its action, so the
		 /// values given here decide which branch a click takes.
		 /// </summary>
		 public enum MenuItem
		{
			Cut = 0,
			Copy = 1,
			Paste = 2,
			Delete = 3,
			/// <summary>
			/// to restore xt set into thea drop list
			/// </summary>
			Restore = 4,
			/// <summary>
			/// to the default xt set
			/// </summary>
			RestoreDefaultXT = 5,
			/// <summary>
			/// to the physical location of the media xt
			/// </summary>
			RestoreOriginalLocation = 6,
			/// <summary>
			/// to create the associated asset file For a record with no associated File
			/// </summary>
			CreateAssetFile = 7,
			GenerateXMLMetadata = 8,
			RescanXMLMetadataFile = 9
		}

		#region Members
		
		//store the id of the mediaItem selected		
		private List<int> m_ListID = null;

		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripMenuItem restoreToolStripMenuItem;
		private ToolStripMenuItem restoreDefaultXTToolStripMenuItem;
		private ToolStripMenuItem restoreOriginalLocationToolStripMenuItem;
		private ToolStripMenuItem createAssetFileToolStripMenuItem;
		private ToolStripMenuItem generateXmlMetadataMenuItem;
		private ToolStripMenuItem rescanXmlMetadataMenuItem;
		private ToolStripSeparator separatorToolStripMenuItem1;
		private ToolStripSeparator separatorToolStripMenuItem2;
		private ToolStripSeparator separatorToolStripMenuItem3;

		/// <summary>
		/// Stays -1 until the owner sets IdGroup; IsDataInClipboard treats clipboard data from any
		/// other group id as pasteable.
		/// </summary>
		private int m_IdGroup = -1;
		#endregion

		#region Properties
		
		public int IdGroup
		{
			get
			{
				return m_IdGroup;
			}
			set
			{
				m_IdGroup = value;
			}
		}

		/// <summary>
		/// Ids of the selected media items. The click handler does nothing while this is null or
		/// empty, and every action it runs receives these ids.
		/// </summary>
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
		#endregion

		public FilesGridView(System.ComponentModel.IContainer _Container, Control _ParentControl)
			: base(_Container, _ParentControl)
		{
		}

		#region Override Functions

		#region ContextMenuBase methods

		/// <summary>
		/// Change Language
		/// </summary>
		public override void ChangeLanguage()
		{
			try
			{
                // Keys are looked up in turn, and one catch covers the whole block, so if a lookup
                // throws, the items after it keep their old text.
                cutToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("CUT");
				copyToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("COPY");
				pasteToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("PASTE");
				deleteToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DELETE");
				restoreToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESTORE");
				restoreDefaultXTToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESTOREDEFAULTXT");
				restoreOriginalLocationToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESTOREORIGINALLOCATION");
				createAssetFileToolStripMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_CREATEASSETFILE");
				generateXmlMetadataMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_GENERATEXMLMETADATA");
				rescanXmlMetadataMenuItem.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESCANXMLMETADATA");
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex);
			}
		}
		protected override void InitToolStrip()
		{
			try
			{
				// All ten items exist after this block, so ChangeLanguage can set their texts, but
				// only the items added to Items at the end appear on the menu.
				this.cutToolStripMenuItem = NewTSMenuItem<MenuItem>("cutToolStripMenuItem", MenuItem.Cut, toolStripMenuItem_Click);
				this.copyToolStripMenuItem = NewTSMenuItem<MenuItem>("copyToolStripMenuItem", MenuItem.Copy, toolStripMenuItem_Click);
				this.pasteToolStripMenuItem = NewTSMenuItem<MenuItem>("pasteToolStripMenuItem", MenuItem.Paste, toolStripMenuItem_Click);
				this.deleteToolStripMenuItem = NewTSMenuItem<MenuItem>("deleteToolStripMenuItem", MenuItem.Delete, toolStripMenuItem_Click);
				this.restoreToolStripMenuItem = NewTSMenuItem<MenuItem>("restoreToolStripMenuItem", MenuItem.Restore, toolStripMenuItem_Click);
				this.restoreDefaultXTToolStripMenuItem = NewTSMenuItem<MenuItem>("restoreDefaultXTToolStripMenuItem", MenuItem.RestoreDefaultXT, toolStripMenuItem_Click);
				this.restoreOriginalLocationToolStripMenuItem = NewTSMenuItem<MenuItem>("restoreOriginalLocationToolStripMenuItem", MenuItem.RestoreOriginalLocation, toolStripMenuItem_Click);
				this.createAssetFileToolStripMenuItem = NewTSMenuItem<MenuItem>("createAssetFileToolStripMenuItem", MenuItem.CreateAssetFile, toolStripMenuItem_Click);
				this.generateXmlMetadataMenuItem = NewTSMenuItem<MenuItem>("generateXmlMetadataToolStripMenuItem", MenuItem.GenerateXMLMetadata, toolStripMenuItem_Click);
				this.rescanXmlMetadataMenuItem = NewTSMenuItem<MenuItem>("rescanXmlMetadataToolStripMenuItem", MenuItem.RescanXMLMetadataFile, toolStripMenuItem_Click);

				separatorToolStripMenuItem1 = new ToolStripSeparator();
				separatorToolStripMenuItem2 = new ToolStripSeparator();
				separatorToolStripMenuItem3 = new ToolStripSeparator();

				// The order here is the display order: Delete, then the separator that RefreshMenu
				// may hide, then the two XML metadata items.
				this.Items.AddRange(new ToolStripItem[] { deleteToolStripMenuItem, separatorToolStripMenuItem2, generateXmlMetadataMenuItem, rescanXmlMetadataMenuItem });
			}
			catch (Exception ex)
			{ 
				CLog.Log.AddException(d, ex);
			}
		}

		protected override void RefreshMenu()
		{
			try
			{
				// The base refresh runs first, so the enabled and visible flags set below are
				// applied after whatever it does.
				base.RefreshMenu();

				// When the user may not delete, the separator is hidden. The delete item is
				// disabled as well.
				if (UserManager.CUserManager.UserManager.CanIDeleteFile())
				{
					// The right was just checked as true, so Enabled becomes true unless the
					// answer changes between the two calls.
					deleteToolStripMenuItem.Enabled = UserManager.CUserManager.UserManager.CanIDeleteFile();
					separatorToolStripMenuItem2.Visible = true;
				}
				else
				{
					deleteToolStripMenuItem.Enabled = false;
					separatorToolStripMenuItem2.Visible = false;
				}
				// The two XML items are shown on every refresh, whatever the user's delete right.
				generateXmlMetadataMenuItem.Visible = true;
				rescanXmlMetadataMenuItem.Visible = true;
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex); 
			}
		}

		/// <summary>
		/// Returns true only when the clipboard's first format holds a list of exchange objects
		/// whose first entry is a MediaItemGrid with exactly two params: an operation text of CUT
		/// or COPY, then a group id that differs from IdGroup. For example, params {"COPY", 5} with
		/// IdGroup 3 give true, while {"COPY", 3} give false. Any exception, such as an empty list
		/// or a non-numeric group id, is logged and leaves the result false.
		/// </summary>
		protected bool IsDataInClipboard()
		{
			bool isDataInClipboard = false;
			System.Windows.Forms.IDataObject iData = null;
			try
			{
				iData = Clipboard.GetDataObject();

				// Determines whether the data is in a format you can use
				if (iData != null)
				{
					// Only the first listed format is read, so data stored under any other format
					// is not examined.
					object data = iData.GetData(iData.GetFormats()[0]);

					if (data is List<RenlaNix.CExchangeObject>)
					{
						List<RenlaNix.CExchangeObject> exob = (List<RenlaNix.CExchangeObject>)data;
						if (exob[0].Type == RenlaNix.ExchangeObjectType.MediaItemGrid)
						{
							if (exob[0].Params != null && exob[0].Params != null)
							{
								object[] allParams = exob[0].Params;
								//Database Client : there is no more access to the "paste" option 
								if (allParams.Length == 2)
								{
									int idGroupSelection = Convert.ToInt32(allParams[1]);
									if (idGroupSelection != m_IdGroup)
									{
										if ((allParams[0].ToString() == "CUT") || (allParams[0].ToString() == "COPY"))
										{
											isDataInClipboard = true;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex); 
			}
			return isDataInClipboard;
		}
		#endregion

		#region Elements Methods

		/// <summary>
		/// Acts only when a ToolStripMenuItem was clicked and at least one id is selected.
		/// PerformMenuClick is called before the action runs, and values with no case below, such
		/// as Cut or Restore, do nothing further here.
		/// </summary>
		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (sender is ToolStripMenuItem)
				{
					if (m_ListID != null && m_ListID.Count > 0)
					{
						MenuItem selectedMenuItem = (MenuItem)((ToolStripMenuItem)sender).Tag;
						this.PerformMenuClick(sender, new ContextMenuEventArgs<MenuItem>(selectedMenuItem));

						switch (selectedMenuItem)
						{
							case MenuItem.Delete:
								DeleteFile();
								break;
							case MenuItem.RestoreDefaultXT:
								XFileManager.CXFileManager.XFileManager.RestoreDefaultXTMediaItem(m_ListID.ToArray());
								break;
							case MenuItem.RestoreOriginalLocation:
								XFileManager.CXFileManager.XFileManager.RestoreOriginalLocationMediaItem(m_ListID.ToArray());
								break;
							case MenuItem.GenerateXMLMetadata:
								ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.GenerateXMLMetadata(m_ListID.ToArray());
								break;
							case MenuItem.RescanXMLMetadataFile:
								// Receives the list itself, while the other actions get an array
								// copy made by ToArray.
								ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.RescanXMLMetadata(m_ListID);
								break;
						}
					}
				}
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex);
			}
		}

		#region toolStripMenuItem_Click action handler methods

		/// <summary>
		/// Delete the selected File
		/// </summary>
		public void DeleteFile()
		{
			try
			{ 
				// If ListID was never set, ToArray throws on the null list and the exception is
				// logged, so nothing is deleted.
				XFileManager.CXFileManager.XFileManager.DeleteMediaItem(m_ListID.ToArray());
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex); 
			}

		}

		/// <summary>
		/// to restore a xt group  on one mediaItem 
		/// (the event received contains a IdPage )
		/// </summary>
		private void XT_Click(object sender, EventArgs e)
		{
			try
			{
				if (sender != null && sender is ToolStripMenuItem)
				{
					if (((ToolStripMenuItem)sender).Tag != null && ((ToolStripMenuItem)sender).Tag is int)
					{
						// The Tag must hold the page id as a boxed int. With any other tag type,
						// the restore is skipped.
						int idPage = (int)((ToolStripMenuItem)sender).Tag;
						XFileManager.CXFileManager.XFileManager.RestoreMediaItem(idPage, m_ListID.ToArray());
					}
				}
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex);
			}
		}

		/// <summary>
		/// to restore a xt group  on one mediaItem 
		/// (the event received contains a IdPage + idItem )
		/// </summary>
		private void newPageItem_Click(object sender, EventArgs e)
		{
			byte idField = 0x00;
			string[] strTab = null;
			int idPage = -1;
			try
			{
				if (sender != null && sender is ToolStripMenuItem)
				{
					if (((ToolStripMenuItem)sender).Tag != null)
					{
						string tempString = ((ToolStripMenuItem)sender).Tag.ToString();
						// The Tag text has the form page#field, with a one-based field number. For
						// example, "12#3" restores page 12, field 2. A tag without '#' throws when
						// strTab[1] is read, and the error is only logged.
						strTab = tempString.Split('#');

						idPage = Convert.ToInt32(strTab[0]);
						idField = Convert.ToByte(strTab[1]);
						idField--;
						XFileManager.CXFileManager.XFileManager.RestoreMediaItem(idPage, idField, m_ListID.ToArray());
					}
				}
			}
			catch (Exception ex) 
			{ 
				CLog.Log.AddException(d, ex);
			}
					
		}

		#endregion
		#endregion


		public void Dispose()
		{
			try
			{
				// Base disposal runs inside the try, so a failure there is logged rather than
				// thrown to the caller.
				base.Dispose();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(d, ex);
			}
		}
		#endregion
	}
}
