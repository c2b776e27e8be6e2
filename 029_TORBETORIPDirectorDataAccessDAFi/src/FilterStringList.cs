using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// A list of filter strings that also answers questions by origin. Every member here locks on
    /// the list instance.
    /// </summary>
    class FilterStringList : List<IDAFilterString>, IDAFilterStringList
    {
        #region private members

        /// <summary>
        /// Remove a filter item of a specified origin
        /// </summary>
        /// <param name="_origin">origine</param>
        public void RemoveFilterAll(DAFiltersOrigin _origin)
        {
            int i = 0;
            try
            {
                // Index i advances only when nothing is removed, so adjacent items with the same
                // origin are all removed.
                lock (this)
                {
                    while (i < this.Count)
                    {
                        if (this[i].Origin == _origin)
                        {
                            this.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// List of filter of a specified origin
        /// </summary>
        /// <param name="_origin">filter type</param>
        /// <returns>list of item</returns>
        public List<IDAFilterString> GetByOrigin(DAFiltersOrigin _origin)
        {
            // A copy is returned, so changes to it do not affect this list. null is returned only
            // if an exception occurs.
            List<IDAFilterString> retour;
            try
            {
                retour = new List<IDAFilterString>();

                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].Origin == _origin)
                        {
                            retour.Add(this[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retour = null;
            }

            return retour;
        }
        #endregion

        #region construction

        private string m_LogType = "DAFilter";
        #endregion constructor

        #region IDAFilterList Members

        /// <summary>
        /// Add item
        /// </summary>
        /// <param name="_origin">origin type of the string</param>
        /// <param name="_value">the item string</param>
        public void Add(DAFiltersOrigin _origin, string _value)
        {
            bool needAdd = true;
            try
            {
                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        // Duplicates are checked with an exact, case-sensitive match on both
                        // string and origin; the same text with another origin is added again.
                        if (this[i].String == _value && this[i].Origin == _origin)
                        {
                            needAdd = false;
                            break;
                        }
                    }
                    if (needAdd)
                    {
                        base.Add(DAFactory.Instance.CreateFilterIDAFilterString("FilterStringList", _origin, _value));
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Check if this list contains an item given
        /// </summary>
        /// <param name="_value">Item to check for</param>
        /// <returns>flase if it does not contains it</returns>
        public bool Contains(string _value)
        {
            bool retour = false;
            string refItem = string.Empty;

            try
            {
                // Unlike Add, this ignores case and surrounding spaces and does not look at
                // origin. A null _value throws, is logged, and gives false.
                refItem = _value.Trim().ToLower();

                lock (this)
                {
                    for (int i = 0; i < this.Count; i++)
                    {
                        if (this[i].String.Trim().ToLower() == refItem)
                        {
                            retour = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retour;
        }

        /// <summary>
        /// Get a list of the values for all FilterString linked to this instance
        /// </summary>
        /// <returns>list of string</returns>
        public List<string> GetDistinctString()
        {
            List<string> retour;

            try
            {
                retour = new List<string>();

                lock (this)
                {
                    // The cast to FilterString throws if the list holds another IDAFilterString
                    // type; that exception is logged and null is returned.
                    foreach (FilterString s in this)
                    {
                        // The list keeps first-seen order. It uses an exact match, so "A" and "a"
                        // both appear.
                        if (!retour.Contains(s.String))
                        {
                            retour.Add(s.String);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                retour = null;
            }
            return retour;
        }

        /// <summary>
        /// Check if this list contains a filter item of a specified origin
        /// </summary>
        /// <param name="_filtersOrigin">origine</param>
        /// <returns>true if it contains a filter of this type</returns>
        public bool ContainsFilterOrigin(DAFiltersOrigin _filtersOrigin)
        {
            bool retour = false;

            try
            {
                lock (this)
                {
                    foreach (FilterString f in this)
                    {
                        if (f.Origin == _filtersOrigin)
                        {
                            retour = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retour;
        }

        /// <summary>
        /// Check if this list contains other filter item of a specified origin
        /// </summary>
        /// <param name="_filtersOrigin">origine</param>
        /// <returns>true if it contains a filter that doesn't match this type</returns>
        public bool ContainsOtherFilterOrigin(DAFiltersOrigin _filtersOrigin)
        {
            bool retour = false;

            try
            {
                lock (this)
                {
                    foreach (FilterString f in this)
                    {
                        // Returns true as soon as one item has a different origin; an empty list
                        // gives false.
                        if (f.Origin != _filtersOrigin)
                        {
                            retour = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retour;
        }
        #endregion IDAFilterList Members
    }
}
