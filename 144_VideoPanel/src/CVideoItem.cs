/*
 * A toolbar button for one video source: either the AVH entry or a DShowNET filter. It also
 * carries an NTSC flag and a frame size that callers assign after construction. Items compare
 * equal by moniker, so two buttons for the same source count as one.
 */
using System;
using System.Windows.Forms;
using DShowNET;


namespace VideoPanel
{
	public class CVideoItem : ToolStripButton
	{
        public bool IsNTSC
        {
            get { return m_IsNTSC; }
            set { m_IsNTSC = value; }
        }
        
        public bool IsAvh
        {
			get { return m_IsAvh; }
		}

		public Filter VideoFilter
		{
			get { return m_CurrentVideoFilter; }
		}

		/// <summary>
		/// Identity string used by Equals: the AVH item gives "AVH", a filter item gives its
		/// filter's moniker, and otherwise it is an empty string.
		/// </summary>
		public string Moniker
		{
			get
			{
				if (IsAvh)
					return "AVH";
				if (m_CurrentVideoFilter != null)
					return m_CurrentVideoFilter.MonikerString;
				return "";
			}
		}
        
        public int VideoFilterHeight
        {
            get { return m_VideoFilterHeight; }
            set { m_VideoFilterHeight = value; }
        }

        public int VideoFilterWidth
        {
            get { return m_VideoFilterWidth; }
            set { m_VideoFilterWidth = value; }
        }

        public CVideoItem() : base("TORBETOR AVH", null, null, "TORBETOR AVH")
		{
			m_IsAvh = true;
			m_IsNTSC = false;
			m_CurrentVideoFilter = null;
            // Width and height start at -1 and stay there until a caller assigns them through the
            // setters.
            m_VideoFilterWidth = -1;
            m_VideoFilterHeight = -1;
        }

		/// <summary>
		/// _CurrentVideoFilter.Name is read in the base call, so a null filter throws before the
		/// body runs.
		/// </summary>
		public CVideoItem(Filter _CurrentVideoFilter) : base(_CurrentVideoFilter.Name, null, null, _CurrentVideoFilter.Name)
		{
			m_IsAvh = false;
			m_IsNTSC = false;
			m_CurrentVideoFilter = _CurrentVideoFilter;
            m_VideoFilterWidth = -1;
            m_VideoFilterHeight = -1;
        }

		/// <summary>
		/// Monikers alone decide equality, so any two AVH items are equal even when their NTSC flag
		/// or size differs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is CVideoItem)
				return Moniker == (obj as CVideoItem).Moniker;
			return base.Equals(obj);
		}

		private Filter m_CurrentVideoFilter;
		private bool m_IsAvh;
        private bool m_IsNTSC;

        private int m_VideoFilterWidth;
        private int m_VideoFilterHeight;
	}
}
