using System;
using System.Collections;
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;

namespace LanlaVo
{
	/// <summary>
	/// Classe permettant une manipulation aisée des listes de colonnes par GridElementType.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class ListsType<T> : Hashtable where T : class, IListType, IDisposable
	{
		protected int m_nbLevel = 0;
		protected string m_firstLevelKey = "";
		protected int m_LogType = 121;

		/// <summary>
		/// Nombre de niveau d'affichage de la hiérarchie.
		/// </summary>
		public int NbLevel
		{
			get { return m_nbLevel; }
			set { m_nbLevel = value; }
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		public ListsType() : this(0) { }
		public ListsType(int _nbLevel)
		{
			try
			{
				m_nbLevel = _nbLevel;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Méthode d'ajout d'une liste de colonnes.
		/// </summary>
		/// <param name="_object"></param>
		public void Add(T _object)
		{
			try
			{
				if (_object != null)
				{
					string keyName = GetHashKey(_object);

					// Replaces any list already stored for the same level and type instead of
					// throwing on a duplicate key.
					if (ContainsKey(keyName))
					{
						Remove(keyName);
					}

					// Any type at level 0 becomes the first level, and the last level-0 list added
					// wins. Removing it does not reset the key, but GetFirstLevel still checks
					// ContainsKey.
					if (_object.Level == 0)
					{
						m_firstLevelKey = keyName;
					}

					this.Add(keyName, _object);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Méthode de traitement de la suppression d'une liste de colonne.
		/// </summary>
		/// <param name="_object"></param>
		public void Remove(T _object)
		{
			try
			{
				if (_object != null)
				{
					string keyName = GetHashKey(_object);

					if (ContainsKey(keyName))
					{
						Remove(keyName);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Méthode permettant la récupération d'une liste de colonne en fonction du niveau et du type.
		/// </summary>
		/// <param name="_level"></param>
		/// <param name="_type"></param>
		/// <returns></returns>
		public T Get(int _level, GridElementType _type)
		{
			T returnValue = default(T);

			try
			{
				string keyName = "";
				
				// Level 0 with ModelTypeAsModel is redirected to whatever list was recorded as
				// first level, even if its actual type differs.
				if (_level == 0 && _type == GridElementType.ModelTypeAsModel)
				{
					keyName = m_firstLevelKey;
				}
				else
				{
					keyName = GetHashKey(_level, _type.ToString());
				}


				if (ContainsKey(keyName))
				{
					returnValue = (T)this[keyName];
				}
				else
				{
					returnValue = default(T);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				returnValue = default(T);
			}

			return returnValue;
		}

		/// <summary>
		/// Récupération de la liste de colonne de premier niveau.
		/// </summary>
		/// <returns></returns>
		public T GetFirstLevel()
		{
			// Null when no level-0 list was ever added or it has since been removed.
			T returnValue = default(T);

			try
			{
				if (m_firstLevelKey != "" && ContainsKey(m_firstLevelKey))
				{
					returnValue = (T)this[m_firstLevelKey];
				}
				else
				{
					returnValue = default(T);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				returnValue = default(T);
			}

			return returnValue;
		}

		/// <summary>
		/// Méthode permettant de récupérée la clé de stockage dans la HashTable
		/// </summary>
		/// <param name="_list"></param>
		/// <returns></returns>
		private string GetHashKey(T _list)
		{
			string returnKey = "";
			try
			{
				if (_list != null)
				{
					returnKey = this.GetHashKey(_list.Level, _list.Type.ToString());
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				// An empty key here is still used by Add and Remove, so a failure stores the list
				// under "".
				returnKey = "";
			}
			return returnKey;
		}

		/// <summary>
		/// Méthode de génération de la clé
		/// </summary>
		/// <param name="_level"></param>
		/// <param name="_type"></param>
		/// <returns></returns>
		private string GetHashKey(int _level, string _type)
		{
			return _level.ToString() + "#" + _type;
		}
		#region IDisposable Membres

		/// <summary>
		/// Remettre à zéro
		/// </summary>
		public void Dispose()
		{
			try
			{
				Clear();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion
	}
}
