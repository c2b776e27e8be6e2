using System;

namespace TorvoLinReturnCode.TorvoLinReturnDefinition
{
	/// <remarks>
	/// Class that iterates a number
	/// </remarks>
	[Serializable]
	public class TorvoLinCodeNumber
	{
		/// <summary>
		/// This counter is static, so every subclass of TorvoLinCode in the process shares one
		/// sequence.
		/// </summary>
		private static int m_intNumber;

        static TorvoLinCodeNumber()
		{
			m_intNumber = 0;
			// General.Default.OK takes the first number (1), the connected status (049 EnumStatus.CONNECTED) that 010, 114
			// and 134 compare a database's Status with, whichever code the process touches first
			object first = General.Default.OK;
		}

		/// <summary>
		/// Each read adds one to the shared counter. The first read returns 1. Reading it for
		/// display uses up a number.
		/// </summary>
		public int Number
		{
			get { return ++m_intNumber;}
		}
	}
	/// <remarks>
	/// Class that represent generic error message with one more level
	/// </remarks>
	[Serializable]
	public class TorvoLinCode:TorvoLinCodeNumber
	{
		/// <summary>
		/// Base type for all return codes. Each instance takes the next value from the shared
		/// counter when it is built. Static fields are initialised in text order within a class, so
		/// inserting or reordering entries changes the numbers of the entries after them. The order
		/// in which classes are first touched also decides which range each class gets.
		/// </summary>
		private string m_strLevel_1;
		private string m_strLevel_2;
		private string m_strDescription;
		private int m_intNumber;

		/// <summary>
		/// Compares the numbers given out at construction. Two nulls are equal; null and a
		/// non-null code are not.
		/// </summary>
		public static bool operator ==(TorvoLinCode rValueRight, TorvoLinCode rValueLeft)
		{
			
			if(object.ReferenceEquals(rValueRight, rValueLeft))
				return true;
			if(object.ReferenceEquals(rValueRight, null) || object.ReferenceEquals(rValueLeft, null))
				return false;
			if(rValueRight.Number == rValueLeft.Number)
				return true;
			else
				return false;
		}

		public static implicit operator int(TorvoLinCode _Code) { return _Code.Number; }

		public static TorvoLinCode OK { get { return TorvoLinReturnCode.General.Default.OK; } }

		public static bool operator !=(TorvoLinCode rValueRight, TorvoLinCode rValueLeft)
		{
			if(object.ReferenceEquals(rValueRight, rValueLeft))
				return false;
			if(object.ReferenceEquals(rValueRight, null) || object.ReferenceEquals(rValueLeft, null))
				return true;
			if(rValueRight.Number != rValueLeft.Number)
				return true;
			else
				return false;
		}

		public override bool Equals(object o)
		{
			TorvoLinCode other = o as TorvoLinCode;
			if(object.ReferenceEquals(other, null))
				return false;
			return Number == other.Number;
		}

        
		public override int GetHashCode()
		{
			return m_intNumber;
		}

		public string Description
		{
			get { return (m_strDescription);}
		}

        /// <summary>
        /// Hides the base Number. This returns the stored value and does not advance the counter.
        /// </summary>
        public new int Number
        {
            get { return (m_intNumber); }
        }

		public string Level_1
		{
			get { return (m_strLevel_1); }
			set { m_strLevel_1 = value; }
		}

		public string Level_2
		{
			get { return (m_strLevel_2);}
			set { m_strLevel_2 = value; }
		}

		/// <summary>
		/// Joins the three parts with dots. For example, Default.NOT_OK gives
		/// "TorvoLinReturnCode.General.Default.General Error".
		/// </summary>
		public string Message
		{
			get { return (m_strLevel_1 + "." + m_strLevel_2 + "." + m_strDescription);}
		}

		public TorvoLinCode(string strDescription)
		{
			m_strDescription = strDescription;
			// Calls the base getter, which takes the next number from the shared sequence.
			m_intNumber = base.Number;
			// Empty until the derived constructor sets them. Message gives ".." plus the
			// description until then.
			m_strLevel_1 = "";
			m_strLevel_2 = ""; 
		}
	}
}
