using System;

namespace LanlaVo
{
	/// <summary>
	/// A filter value tagged with the origin that produced it, so filters from one origin can be
	/// listed or removed without touching the others.
	/// </summary>
	public class FilterString : ICloneable
	{
		private enumFiltersOrigin m_Origin;
		private string m_String;
		private int m_LogType = 121;

		public enumFiltersOrigin Origin
		{
			get { return m_Origin; }
			set { m_Origin = value; }
		}

		/// <summary>
		/// La valeur string présente dans la liste des colonnes
		/// </summary>
		public string String
		{
			get { return m_String; }
			set { m_String = value; }
		}

		public FilterString(enumFiltersOrigin _Origin, string _String)
		{
			try
			{
				m_Origin = _Origin;
				m_String = _String;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region ICloneable Membres

		/// <summary>
		/// Récupérer un clone d'un objet FilterString.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			// Clone copies origin and value; subclasses overriding this must return their own
			// type, since callers may cast the result.
			FilterString filterString = null;
			try
			{
				filterString = new FilterString(Origin, String);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return filterString;
		}

		#endregion
	}
}
