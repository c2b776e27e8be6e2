using System;
using System.Collections;

namespace UserManager
{
	/// <summary>
	/// Verify NotNULL when getting value.
	/// </summary>
	public class SessionParameter
	{
		/// <summary>
		/// Keys are session tag types; values may be of any type, including null.
		/// </summary>
		private Hashtable m_Hashtable;

        private int m_LogType = Log.CLog.ClassId.MelvotroUser;
		public SessionParameter()
		{
			try
			{
				// Create an Hash table object.
				m_Hashtable = new Hashtable();
			}
			catch( Exception _x ) 
			{
                Log.CLog.Log.AddException(m_LogType, _x);
			}
		}

		public void Add( RenlaNix.CIPRemoteConstants.SessionTagType _SessionTagType, object _Value )
		{
			try
			{
				// Hashtable.Add throws on an existing key, so the old entry is removed first and a
				// repeated tag keeps only the last value.
				if (m_Hashtable.ContainsKey(_SessionTagType))
				{
					m_Hashtable.Remove(_SessionTagType);
				}
				
				m_Hashtable.Add( _SessionTagType, _Value );
			}
			catch( Exception _x ) 
			{
                Log.CLog.Log.AddException(m_LogType, _x);
			}
		}

		/// <summary>
		/// return the specified element's value or null if key not found.
		/// </summary>
		/// <param name="_SessionTagType"></param>
		/// <returns></returns>
		public object Get( RenlaNix.CIPRemoteConstants.SessionTagType _SessionTagType )
		{
			// Null comes back both for an absent tag and for a tag stored with a null value.
			object value = null;

			try
			{
				// Get the Sesion Type Value.
				if (m_Hashtable.ContainsKey(_SessionTagType))
				{
					value = m_Hashtable[_SessionTagType];
				}
			}
			catch( Exception _x ) 
			{
                Log.CLog.Log.AddException(m_LogType, _x);
			}
			return value;
		}

		public void ClearAll()
		{
			try
			{
				m_Hashtable.Clear();
			}
			catch( Exception _x ) 
			{
                Log.CLog.Log.AddException(m_LogType, _x);
			}
		}
	}
}
