/*
 * Holds per-day bin rule statistics and compares each entry's Nb count with the Bin_MaxBinRules
 * limit, which is read from the database parameter manager on every call. IsMaxBinRules tells
 * whether any day reached the limit. GetDayListMaxBinRules gathers those days into a new
 * collection, and GetDateListMaxBinRules turns that collection into short bulleted text. Each
 * method logs exceptions under the BinManager type and returns a fallback value instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal class BinRulesStatCollection : List<ILogicBinRulesStat>, ILogicBinRulesStatCollection
    {
        #region Variables membres

        private string m_LogType = "BinManager";

        #endregion Variables membres

        #region Cycle de vie

        public BinRulesStatCollection()
        {
        }

        #endregion Cycle de vie


        #region ILogicBinRulesStatCollection Membres

        /// <summary>
        /// Stops at the first entry whose Nb is at or above the limit: with limit 10 and counts 4,
        /// 10, 12 it returns true at the second entry. An empty collection, or a failure to read
        /// the limit, gives false.
        /// </summary>
        public bool IsMaxBinRules()
        {
            int e = 0;
            int iMaxBinRules = -1;
            bool bIsMaxBinRules = false;
            try
            {
                iMaxBinRules = DAStatic.Instance.DbParamManager.Bin_MaxBinRules; 

                for (e = 0; ((e < this.Count) && (!bIsMaxBinRules)); e++)
                {
                    if (this[e].Nb >= iMaxBinRules)
                        bIsMaxBinRules = true;
                }
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
            return bIsMaxBinRules;
        }

        public ILogicBinRulesStatCollection GetDayListMaxBinRules()
        {
            int e = 0;
            int iMaxBinRules = -1;
            ILogicBinRulesStatCollection lstBinRulesStat = null;
            try
            {
                // If the factory call throws, null is returned; a later failure returns the days
                // collected so far.
                lstBinRulesStat = FactoryPrivate.Instance.CreateILogicBinRulesStatCollection();

                iMaxBinRules = DAStatic.Instance.DbParamManager.Bin_MaxBinRules; 
              
                for (e = 0; e < this.Count ; e++)
                {
                    if (this[e].Nb >= iMaxBinRules)
                        lstBinRulesStat.Add(this[e]);
                }
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
            return lstBinRulesStat;
        }

        /// <summary>
        /// Shows at most three dates, one per line. With five days over the limit, the text holds
        /// three dates and then a line with 2 followed by the BIN_RULES_STAT_MORE_DAYS resource
        /// text.
        /// </summary>
        public string GetDateListMaxBinRules()
        {
            string sMessage = string.Empty;
            ILogicBinRulesStatCollection lstBinRulesStat = null;
            try
            {
                // Added before the lookup, so the result starts with this line break even when no
                // day qualifies.
                sMessage += "\n - ";
                lstBinRulesStat = GetDayListMaxBinRules();

                for (int j = 0; ((j < lstBinRulesStat.Count) && (j < 3)) ; j++)
                {
                    if (j > 0) sMessage += "\n - ";
                    sMessage += lstBinRulesStat[j].Date.IPD_ToTORBETORDateString();
                }

                if (lstBinRulesStat.Count > 3)
                {
                    sMessage += "\n - " + (lstBinRulesStat.Count - 3).ToString() + InfraStaticPublic.Instance.RessourceStringManagement.GetString("BIN_RULES_STAT_MORE_DAYS");
                }
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
            return sMessage;
        }

        public int GetMaxBinRules()
        {
            // Falls back to 0 when the limit cannot be read.
            int iMaxBinRules = 0;

            try
            {
                iMaxBinRules = DAStatic.Instance.DbParamManager.Bin_MaxBinRules;
            }
            catch (Exception errExc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, errExc);
            }
            return iMaxBinRules;
        }


        #endregion
    }
}
