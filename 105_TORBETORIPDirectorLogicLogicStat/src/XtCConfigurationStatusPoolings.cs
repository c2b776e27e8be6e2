/*
 * Keeps the list of machine entries for one configuration and shares a dictionary of info-polling
 * clients, keyed by machine ID and handed in by the constructor, with other configurations.
 * AddMachine makes sure an info-polling client exists for the machine and appends a new entry.
 * CleanMachineTable drops entries whose play, record and VTR registration counters are all zero
 * and deletes their status-polling request rows. It also closes the machine's info-polling client
 * once no configuration still has a registration for it. Both methods lock the shared dictionary,
 * which serialises changes made through any configuration holding it.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    using TORBETOR.IPDirector.DataAccess;

    /// <summary>
    /// XtConfigurationStatusPoolings
    /// </summary>
    [Serializable]
    internal class XtCConfigurationStatusPoolings : ILogicXtCConfigurationStatusPoolings
    {
        // string for log
        private static string s_LogType = "LogicStatusPollingClient";

        /// <summary>
        /// Shared across configurations and also used as the lock object, so closing and removing a
        /// client here affects every configuration.
        /// </summary>
        private Dictionary<uint, ILogicXtInfoPollingClient> m_InfoPolling;
        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<ILogicXtConfigurationStatusPooling> aMachine
        {
            get
            {
                return m_aMachine;
            }
        }
        private List<ILogicXtConfigurationStatusPooling> m_aMachine;
        /// <summary>
        /// Passed to the factory for each info-polling client this instance creates.
        /// </summary>
        private bool m_CalculateInfo;

        // ** constructor

        /// <summary>
        /// contructor
        /// </summary>
        public XtCConfigurationStatusPoolings(Dictionary<uint, ILogicXtInfoPollingClient> _InfoPolling, bool _CalculateInfo)
        {
            try
            {
                m_aMachine = new List<ILogicXtConfigurationStatusPooling>();
                m_InfoPolling = _InfoPolling;
                m_CalculateInfo = _CalculateInfo;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }



        // functions

        #region functions

        public int AddMachine(uint _IdMachine)
        {
            // Stays -1 if an exception is logged before the entry is added.
            int index = -1;

            try
            {
                lock (m_InfoPolling)
                {
                    if (!m_InfoPolling.ContainsKey(_IdMachine))
                    {
                        // A machine already in the dictionary keeps its existing client, so
                        // several configurations can share it.
                        m_InfoPolling.Add(_IdMachine, FactoryPrivate.Instance.CreateILogicXtInfoPollingClient(_IdMachine, m_CalculateInfo));
                    }

                    // An entry is appended on every call, even if the machine is already listed.
                    XtConfigurationStatusPooling xClientXtServer = new XtConfigurationStatusPooling(_IdMachine);
                    aMachine.Add(xClientXtServer);
                    index = aMachine.IndexOf(xClientXtServer);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }

            return index;
        }

        public void CleanMachineTable(Dictionary<Guid, ILogicXtCConfigurationStatusPoolings> _Configuration)
        {
            try
            {
                lock (m_InfoPolling)
                {
                    for (int i = 0; i < aMachine.Count; i++)
                    {
                        // An entry is removed only when all three registration counters are zero.
                        if (aMachine[i].ablnPlayChannelRegistering == 0
                            && aMachine[i].ablnRecChannelRegistering == 0
                            && aMachine[i].ablnVtrChannelRegistering == 0)
                        {
                            // Suppression dans la base
                            if (DAStatic.Instance.StatusPollingRequestStatic.DeleteForMachineAndApplication(LogicStaticInternal.Instance.IpdpStatic.MachineID
                                                , aMachine[i].IdMachine, (byte)LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic)
                                    != ReturnCode.OK)
                            {
                                // A failed delete is logged, but the entry is still removed below.
                                InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to delete machine in StatusPollingRequest table");
                            }

                            // canal non utilisé sur d'autre canal		
                            bool lUsedChannel = false;
                            // Searches every configuration, this one included; the entry being
                            // removed has zero counters, so it cannot mark the machine as used.
                            foreach (XtCConfigurationStatusPoolings _Config in _Configuration.Values)
                            {
                                foreach (XtConfigurationStatusPooling _XtConf in _Config.aMachine)
                                {
                                    if (_XtConf.IdMachine == aMachine[i].IdMachine)
                                    {
                                        if (_XtConf.ablnPlayChannelRegistering != 0 || _XtConf.ablnRecChannelRegistering != 0 || _XtConf.ablnVtrChannelRegistering != 0)
                                        {
                                            lUsedChannel = true;
                                            break;
                                        }
                                    }

                                }

                                if (lUsedChannel)
                                    break;
                            }

                            if (!lUsedChannel)
                            {
                                uint lIdMachine = aMachine[i].IdMachine;
                                if (m_InfoPolling.ContainsKey(lIdMachine))
                                {
                                    m_InfoPolling[lIdMachine].Close();
                                    m_InfoPolling.Remove(lIdMachine);
                                }
                            }

                            aMachine.RemoveAt(i);
                            // Steps back after RemoveAt so the element shifted into slot i is
                            // checked: with [A(0,0,0), B(1,0,0)], A is removed at i = 0, i becomes
                            // -1, and the next pass tests B at 0.
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }



        #endregion
    }
}
