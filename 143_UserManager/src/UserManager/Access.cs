/*
 * Pairs a user ID with an IsProprio flag; the default constructor gives ID -1 and false.
 */
namespace UserManager
{
	/// <summary>
	/// Summary description for Access.
	/// </summary>
	internal class Access
	{
		private int m_UserID;
		public int UserID
		{
			get{return m_UserID;}
			set{m_UserID = value;}
		}

		private bool m_IsProprio;
		public bool IsProprio
		{
			get{return m_IsProprio;}
			set{m_IsProprio = value;}
		}

		public Access()
		{
			m_UserID = -1;
			m_IsProprio = false;
		}

		public Access(int _UserID, bool _IsProprio)
		{
			m_UserID = _UserID;
			m_IsProprio = _IsProprio;
		}

		public override bool Equals(object obj)
		{
			// A boxed int matches on user ID alone, ignoring IsProprio, while another Access must
			// match both fields.
			if (obj is int)
				return (m_UserID == (int)obj);
			else if (obj is Access)
			{
				Access access = (Access)obj;
				return (m_UserID == access.UserID && m_IsProprio == access.IsProprio);
			}
			return false;
		}
	}
}
