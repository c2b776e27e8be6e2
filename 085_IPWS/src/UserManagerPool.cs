/*
 * Pools CUserManager instances by user ID on top of ControlerPool. FindByUser returns a pooled
 * manager and calls ILive on it. When no pooled manager matches, it builds and authenticates a new
 * one for the API but does not add it to the pool. Add puts a manager in the pool and skips
 * duplicate user IDs. DestroyElem is the pool's disposal hook.
 */
using System;
using PlaylistControler;
using Log;
using UserManager;

namespace IPWS
{
    public class UserManagerPool : ControlerPool<UserManager.CUserManager>
    {
        #region Constructor
        /// <summary>
        /// _Max is passed unchanged to ControlerPool.
        /// </summary>
        public UserManagerPool(int _Max) : base(_Max)
        {

        }
        #endregion

        #region Operation
        /// <summary>
        /// Ignores null input. Under the list lock it adds the manager only when no pooled manager
        /// has its user ID.
        /// </summary>
        public void Add(UserManager.CUserManager _UserManager)
        {
            try
            {
                if ((m_ListControler != null) && (_UserManager != null))
                {
                    lock (m_ListControler)
                    {
                        bool l_Found = false;
                        // The scan stops at the first match. The check and base.Add run under the
                        // same lock, so two concurrent Add calls for one user ID cannot both
                        // insert.
                        for (int i = 0; i < m_ListControler.Count && !l_Found; i++)
                            l_Found = (m_ListControler[i].Elem.UserID == _UserManager.UserID);
                        if (!l_Found)
                        {
                            base.Add(_UserManager);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public CUserManager FindByUser(int _UserID)
        {
             CUserManager l_UserManager = null;

            try
            {
                // A user ID of zero or below returns null without touching the pool.
                if ((m_ListControler != null) && (_UserID > 0))
                {
                    lock (m_ListControler)
                    {

                        for (int i = 0; i < m_ListControler.Count && l_UserManager == null; i++)
                        {
                            if (m_ListControler[i].Elem.UserID == _UserID)
                            {
                                l_UserManager = m_ListControler[i].Elem;
                                // ILive is called only on a pooled hit, never on a newly built
                                // manager.
                                m_ListControler[i].ILive();
                            }
                        }

                        // Authentication runs while the list lock is held, so other Add and
                        // FindByUser calls wait for it.
                        if (l_UserManager == null)
                        {
                            l_UserManager = new CUserManager();
                            l_UserManager.InitForApi();
                            // When authentication fails, the new manager is disposed and null is
                            // returned.
                            if (!l_UserManager.AuthentifyUserWithID(_UserID))
                            {
                                l_UserManager.Dispose(false);
                                l_UserManager = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return l_UserManager;

        }
        #endregion

        /// <summary>
        /// Override of the ControlerPool hook. A null element is ignored, and an exception from
        /// Dispose is logged instead of thrown.
        /// </summary>
        protected override void DestroyElem(CUserManager _Element)
        {
            try
            {
                if (_Element != null)
                    _Element.Dispose(false);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
    }
}
