using System;
using System.Windows.Forms;

namespace Shortcut
{
	/// <summary>
	/// The private field names are part of the serialized form; renaming them breaks descriptions
	/// saved earlier.
	/// </summary>
	[Serializable]
	internal class ShortcutDesc
	{
		/// <summary>
		/// Coding the shortcut
		/// </summary>
		private bool m_WIN;
		private bool m_ALT;
		private bool m_CTRL;
		private bool m_SHIFT;
		private Keys m_Key;
		/// <summary>
		/// -1 means not linked to any action; a real value is an index into the shortcut action
		/// list.
		/// </summary>
		private int m_CommandNumber;

		/// <summary>
		/// CTRL key signe
		/// </summary>
		public bool CTRL
		{
			get { return m_CTRL; }
			set { m_CTRL = value; }
		}
		/// <summary>
		/// SHIFT key signe
		/// </summary>
		public bool SHIFT
		{
			get { return m_SHIFT; }
			set { m_SHIFT = value; }
		}
		/// <summary>
		/// Main shortcut key
		/// </summary>
		public Keys Key
		{
			get { return m_Key; }
			set { m_Key = value; }
		}
		/// <summary>
		/// the index of the relative action in the shortcut table
		/// </summary>
		public int CommandNumber
		{
			get { return m_CommandNumber; }
			set { m_CommandNumber = value; }
		}
		/// <summary>
		/// ALT key signe
		/// </summary>
		public bool ALT
		{
			get { return m_ALT; }
			set { m_ALT = value; }
		}

		/// <summary>
		/// WIN key signe
		/// </summary>
		public bool WIN
		{
			get { return m_WIN; }
			set { m_WIN = value; }
		}


		/// <summary>
		/// default constructor
		/// </summary>
		public ShortcutDesc()
		{
			this.m_CTRL = false;
			this.m_SHIFT = false;
			this.m_ALT = false;
			this.m_WIN = false;
			// Keys.A is only a starting value; the bindings are all false and CommandNumber is -1
			// so the shortcut is not attached to anything.
			this.m_Key = Keys.A;
			this.m_CommandNumber = -1;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="_CTRL">CTRL Key</param>
		/// <param name="_SHIFT">SHIFT Key</param>
		/// <param name="_Key">MAIN  Key</param>
		/// <param name="_CommandNumber">Index in shortcut action list</param>
		public ShortcutDesc(bool _CTRL, bool _SHIFT, Keys _Key, int _CommandNumber)
		{
			this.m_CTRL = _CTRL;
			this.m_SHIFT = _SHIFT;
			this.m_Key = _Key;
			// This overload cannot set ALT or WIN; use the six-argument constructor for those
			// keys.
			this.m_ALT = false;
			this.m_WIN = false;
			this.m_CommandNumber = _CommandNumber;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="_CTRL">CTRL Key</param>
		/// <param name="_SHIFT">SHIFT Key</param>
		/// <param name="_ALT">ALT key</param>
		/// <param name="_WIN">WIN key</param>
		/// <param name="_Key">MAIN  Key</param>
		/// <param name="_CommandNumber">Index in shortcut action list</param>
		public ShortcutDesc(bool _CTRL, bool _SHIFT, bool _ALT, bool _WIN, Keys _Key, int _CommandNumber)
		{
			// Stores every value as given, with no check that CommandNumber is a valid index.
			this.m_CTRL = _CTRL;
			this.m_SHIFT = _SHIFT;
			this.m_Key = _Key;
			this.m_ALT = _ALT;
			this.m_WIN = _WIN;
			this.m_CommandNumber = _CommandNumber;
		}
	}
}
