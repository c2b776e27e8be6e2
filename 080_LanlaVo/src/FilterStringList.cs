using System;
using System.Collections.Generic;

namespace LanlaVo
{
    /// <summary>
    /// List of filters guarded by lock(this); callers that iterate it directly must take the same
    /// lock to stay consistent with these methods.
    /// </summary>
    public class FilterStringList : List<FilterString>, IDisposable
    {
		private int m_LogType = 121;

        #region Méthodes pour les objets Listcolumn
        public void RemoveFilterAll(enumFiltersOrigin _Origin)
        {
			try
			{
				lock (this)
				{
					// The index only advances when nothing is removed, because RemoveAt shifts the
					// next element into the current slot.
					for (int _i = 0; _i < this.Count; )
					{
						if (this[_i].Origin == _Origin)
						{
							RemoveAt(_i);
						}
						else
						{
							_i++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
        }

        /// <summary>
        /// Récupération des listes de filtres en fonction de l'origine
        /// </summary>
        /// <param name="_Origin"></param>
        /// <returns>Liste de Filtres</returns>
        public List<FilterString> GetByOrigin(enumFiltersOrigin _Origin)
        {
			// Returns the same FilterString instances, not copies, so changing one changes the
			// entry in this list.
			List<FilterString> returnList = null;
			try
			{
				// Valeur de retour
				returnList = new List<FilterString>();

				lock (this)
				{
					for (int _i = 0; _i < this.Count; _i++)
					{
						if (this[_i].Origin == _Origin)
						{
							returnList.Add(this[_i]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
				// Null, not an empty list, signals a failure, so callers must tell the two apart.
				returnList = null;
			}
            return returnList;
        }

        /// <summary>
        /// Ajout d'un Nom dans la liste en vérifiant si existe déjà.
        /// </summary>
        /// <param name="_Origin"></param>
        public void Add(enumFiltersOrigin _Origin, string _Value)
        {
			// Duplicate means same value and same origin; the same text from two origins is kept
			// twice.
			try
			{
				// Champ ajouté par défaut
				bool canAdd = true;

				lock (this)
				{
					// Test si existe déjà dans la liste
					for (int _i = 0; _i < this.Count; _i++)
					{
						// Comparison here is exact and case sensitive, unlike Contains(string),
						// which trims and ignores case.
						if (this[_i].String == _Value && this[_i].Origin == _Origin)
						{
							canAdd = false;
							break;
						}
					}

					if (canAdd)
						base.Add(new FilterString(_Origin, _Value));
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
        }

        /// <summary>
        /// Ignores origin and compares trimmed, lower-cased text, e.g. " Foo" matches "foo". A null
        /// argument or stored value throws, is logged, and gives false.
        /// </summary>
        public bool Contains(string _Value)
        {
			string lowerValue = "";
			bool returnValue = false;

			try
			{
				lowerValue = _Value.Trim().ToLower();

				lock (this)
				{
					for (int _i = 0; _i < this.Count; _i++)
					{
						if (this[_i].String.Trim().ToLower() == lowerValue)
						{
							returnValue = true;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return returnValue;
        }

        /// <summary>
        /// Keeps first-seen order; the match is exact, so "A" and "a" both appear.
        /// </summary>
        public List<string> GetDistinctString()
        {
            List<string> tempList = new List<string>();
			try
			{
                lock (this)
                {
                    foreach (FilterString filter in this)
                    {
                        if (!tempList.Contains(filter.String))
                        {
                            tempList.Add(filter.String);
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return tempList;
        }

        #endregion
        #region Méthodes de contrôle de la liste

        /// <summary>
        /// Contôle si un membre de la liste appartient à l'origine donnée
        /// </summary>
        /// <param name="_FiltersOrigin"></param>
        /// <returns>Vrai si trouvé, sinon Faux.</returns>
        public bool ContainsFilterOrigin(enumFiltersOrigin _FiltersOrigin)
        {
			bool returnValue = false;
			try
			{
				lock (this)
				{
					foreach (FilterString filter in this)
					{
						if (filter.Origin == _FiltersOrigin)
						{
							returnValue = true;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return returnValue;
        }

        /// <summary>
        /// Contôle si un membre de la liste n'appartient pas à l'origine donnée
        /// </summary>
        /// <param name="_FiltersOrigin"></param>
        /// <returns>Vrai si trouvé, sinon Faux.</returns>
        public bool ContainsOtherFilterOrigin(enumFiltersOrigin _FiltersOrigin)
        {
			bool returnValue = false;
			try
			{
				lock (this)
				{
					foreach (FilterString filter in this)
					{
						if (filter.Origin != _FiltersOrigin)
						{
							returnValue = true;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return returnValue;
        }

        #endregion
        #region IDisposable Membres

        /// <summary>
        /// Remettre à zero
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
