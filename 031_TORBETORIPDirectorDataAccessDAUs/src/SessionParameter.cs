/*
 * Stores values per session tag type in a hashtable, one value per tag. Each operation catches its
 * own exceptions and logs them under the "UserManager" type instead of throwing. Callers therefore
 * see a failure only as a null result or as unchanged contents. Add replaces any earlier value for
 * the tag, and Get returns null for a tag that has none.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal class SessionParameter : IDASessionParameter
    {
        #region Public Methods
        public SessionParameter()
        {
            try
            {
                m_Hashtable = new System.Collections.Hashtable();
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        public void Add(TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.SessionTagType _SessionTagType, object _Value)
        {
            try
            {
                // The old entry is removed first because Hashtable.Add throws on a duplicate key,
                // so Add acts as an overwrite.
                if (m_Hashtable.ContainsKey(_SessionTagType))
                {
                    m_Hashtable.Remove(_SessionTagType);
                }

                m_Hashtable.Add(_SessionTagType, _Value);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        public object Get(CIPRemoteConstants.SessionTagType _SessionTagType)
        {
            // Starting at null means a missing tag and a caught exception both return null.
            object objValue = null;
            try
            {
                if (m_Hashtable.ContainsKey(_SessionTagType))
                {
                    objValue = m_Hashtable[_SessionTagType];
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return objValue;
        }

        public void ClearAll()
        {
            try
            {
                m_Hashtable.Clear();
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
        }

        #endregion
        #region Data Members

        /// <summary>
        /// The category passed to the log with every caught exception.
        /// </summary>
        private static readonly string m_LogType = "UserManager";
        private System.Collections.Hashtable m_Hashtable;

        #endregion		
       
    }
}
