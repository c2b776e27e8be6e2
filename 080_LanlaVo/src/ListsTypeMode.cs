using System;
using System.Collections.Generic;
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;

namespace LanlaVo
{
	/// <summary>
	/// Pour IpdFiltre ListColumn
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ListsTypeMode<T> : ListsType<T> where T : class, IListType, IDisposable
	{
		private PluginDisplayMode m_DisplayMode = PluginDisplayMode.List;
		private int m_RowHeight = 20;

		/// <summary>
		/// Mode d'affichage propriétaire de la liste courante.
		/// </summary>
		public PluginDisplayMode DisplayMode
		{
			get { return m_DisplayMode; }
			set { m_DisplayMode = value; }
		}

		public int RowHeight
		{
			get { return m_RowHeight; }
			set { m_RowHeight = value; }
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="_DisplayMode"></param>
		public ListsTypeMode(PluginDisplayMode _DisplayMode) : this(0, _DisplayMode) { }
		public ListsTypeMode(int _nbLevel, PluginDisplayMode _DisplayMode) : base(_nbLevel)
		{
			try
			{
				m_DisplayMode = _DisplayMode;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
