/*
 * A toolbar button that either wraps a DShowNET property page, with the page name as caption and
 * tooltip, or stands for the fixed AVH configuration entry.
 */
using System.Windows.Forms;
using DShowNET;
namespace VideoPanel
{
	public class CPropertiesItem : ToolStripButton
	{
		public PropertyPage PropertyPage
		{
			get { return m_PropertyPage; }
		}

		public bool IsAvh
		{
			get { return m_IsAvh; }
		}

		/// <summary>
		/// The AVH entry holds no page, so PropertyPage is null here.
		/// </summary>
		public CPropertiesItem() : base("TORBETOR AVH Config", null, null, "TORBETOR AVH Config")
		{
			m_IsAvh = true;
			m_PropertyPage = null;
		}

		/// <summary>
		/// propertyPage.Name is read in the base call, so a null page throws before the body runs.
		/// </summary>
		public CPropertiesItem(PropertyPage propertyPage) : base(propertyPage.Name, null, null, propertyPage.Name)
		{
			m_IsAvh = false;
			m_PropertyPage = propertyPage;
		}

		private PropertyPage m_PropertyPage;
		private bool m_IsAvh;
	}
}
