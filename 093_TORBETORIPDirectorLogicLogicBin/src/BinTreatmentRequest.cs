/*
 * Describes a pending bin treatment by its type, target IDs and parameters, stamped with its
 * creation time. Its timing checks use a delay held in static fields and shared by every request.
 * The delay starts at 15 seconds and is replaced once by Tempo_BinRules, the first time IsEligible
 * runs after the database parameters are loaded. A request becomes eligible once the delay has
 * passed since its stamp, and counts as mergeable until then.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// Classe de gestion d'une requête de traitement Bin
    /// </summary>
    internal class BinTreatmentRequest : ILogicBinTreatmentRequest
    {
        #region Variables static

        static bool s_IsLoaded = false;
        static int s_TempoBinRules = 15;

        #endregion Variables static

        #region Variables membres

        private DateTime m_DateTime;
        private DateTime m_DateTimeOriginal;
        private LogicBinTreatmentRequestType m_Type;
        private List<int> m_ListIDs;
        private object[] m_Params;

        private string m_LogType = "BinManager";

        #endregion Variables membres


        #region Propriétés

        /// <summary>
        /// With the 15 second default, a request created at time t is eligible from t+15 s on.
        /// </summary>
        public bool IsEligible
        {
            get
            {
                LoadValue();
                return (m_DateTime.AddSeconds(s_TempoBinRules) <= DateTime.Now);
            }
        }

        public LogicBinTreatmentRequestType Type
        {
            get
            {
                return m_Type;
            }
        }

        public List<int> ListIDs
        {
            get
            {
                return m_ListIDs;
            }
        }

        public object[] Params
        {
            get
            {
                return m_Params;
            }
        }

        #endregion Propriétés


        #region Cycle de vie

        public BinTreatmentRequest(LogicBinTreatmentRequestType _Type, List<int> _ListIDs, object[] _Params)
        {
            try
            {
                // The two stamps read the clock separately, so they can differ by the time between
                // the two reads.
                m_DateTimeOriginal = DateTime.Now;
                m_DateTime = DateTime.Now;
                m_ListIDs = _ListIDs;
                m_Type = _Type;
                m_Params = _Params;
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
        }

        /// <summary>
        /// While IsParametersLoaded is false, s_IsLoaded stays false, so later calls retry and the
        /// default delay stays in use.
        /// </summary>
        private void LoadValue()
        {
            try
            {
                if (!s_IsLoaded)
                {
                    if (DataAccess.DAStatic.Instance.DbParamManager.IsParametersLoaded)
                    {
                        s_TempoBinRules = DataAccess.DAStatic.Instance.DbParamManager.Tempo_BinRules;
                        s_IsLoaded = true;
                    }
                }
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
        }

        #endregion Cycle de vie


        #region Méthodes

        public bool IsMergeable()
        {
            bool bIsMergeable = false;
            try
            {
                // Unlike IsEligible, this does not call LoadValue, so it uses whatever delay the
                // static field holds at that moment.
                if (m_DateTimeOriginal.AddSeconds(s_TempoBinRules) > DateTime.Now)
                    bIsMergeable = true;
                
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
            return bIsMergeable;
        }

        public void Merge()
        {

        }

        #endregion Méthodes
    }
}
