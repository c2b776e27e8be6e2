/*
 * Builds a context menu by wrapping two existing drop-down items in SendTo and BckNearline
 * controllers that share one clip manager. Each time the parent ContextMenuStrip opens,
 * RefreshMenu hands the current ListID to both, so callers set ListID before the menu is shown.
 * ContextMenuEventArgs carries a chosen menu item of any type to handlers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using RenlaNix;

namespace IpdContextMenu
{
	public class IngestSchedulerOnBlock : ContextMenuBase, IDisposable
	{
		public IngestSchedulerOnBlock( IContainer _Container, Control _ParentControl, CIPRemoteConstants.GridElementType _ElementType, ContextMenuStrip _ParentMenu, ToolStripMenuItem _SendTo, ToolStripMenuItem _BckNearline ) : base(_Container, _ParentControl)
		{
			try
			{
				m_ElementType = _ElementType;
				c = _ParentControl;
				// One clip manager is built from the parent control passed in and shared by both
				// sub-controllers.
				m_IPClipManager = new IPClipManager.CIPClipManager(c, "IpdContextMenu", "");
	
				m_ParentMenu = _ParentMenu;
				m_ParentMenu.Opened += new EventHandler(_ParentMenu_Opened);
				
				m_SentoMenu = new SendTo(_SendTo, m_IPClipManager, m_ElementType);
				// Always considered in an asset item grid
				m_SentoMenu.CurrentType = CIPRemoteConstants.GridElementType.GE_ASSET_ITEM;
				m_SentoMenu.ParentControl = _ParentControl;
				
				m_BckNearline = new BckNearline( _BckNearline, m_IPClipManager, m_ElementType);
				// Always considered in an asset item grid
				m_BckNearline.CurrentType = CIPRemoteConstants.GridElementType.GE_ASSET_ITEM;
				m_BckNearline.ParentControl = _ParentControl;
	
				m_ListID = new System.Collections.Generic.List<int>();
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				// Base disposal runs first; if any later step throws, the rest are skipped and the
				// exception is only logged.
				base.Dispose(disposing);
	
				m_ParentMenu.Opened -= new EventHandler(_ParentMenu_Opened);
				m_SentoMenu.Dispose();
				m_BckNearline.Dispose();
				
				m_SentoMenu = null;
				m_BckNearline = null;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		private void _ParentMenu_Opened(object sender, EventArgs e)
		{
			try
			{
				// Refresh the menu each time
				RefreshMenu();
			}
			catch(Exception exc)
			{
				Log.CLog.Log.AddException(m_LogType, exc);
			}
		}

		public override void ChangeLanguage()
		{
		}
	
		protected override void InitToolStrip()
		{
		}

		protected override void RefreshMenu()
		{
			base.RefreshMenu();

			// Runs after the base refresh, so both children receive the list held at the moment of
			// opening.
			m_SentoMenu.ListID = m_ListID;
			m_BckNearline.ListID = m_ListID;
		}

		public System.Collections.Generic.List<int> ListID
		{
			get
			{
				return m_ListID;
			}
			set
			{
				// Replacing the list reaches the children only at the next opening of the parent
				// menu.
				m_ListID = value;
			}
		}

		public enum MenuItem
		{
			SendTo  = 0,
			Nearline = 1,
		};

		private System.Collections.Generic.List<int> m_ListID;
		private SendTo m_SentoMenu;
		private BckNearline m_BckNearline;
		private IPClipManager.CIPClipManager m_IPClipManager;
		private CIPRemoteConstants.PluginGridType m_Plugin;
		private CIPRemoteConstants.GridElementType m_ElementType;
		private ContextMenuStrip m_ParentMenu;
		private int m_LogType = 93;
	}

	// The purpose of this class is to pass the selected menu item to the event handler
	public class ContextMenuEventArgs<T>: System.EventArgs
	{
		public T MenuItem
		{
			get
			{
				return m_MenuItem;
			}
		}

		// Member variables.
		private T m_MenuItem;
		private int m_LogType = 93;

		public ContextMenuEventArgs(T _MenuItem)
		{
			try
			{
				m_MenuItem = _MenuItem;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
} // ContextMenuControl
