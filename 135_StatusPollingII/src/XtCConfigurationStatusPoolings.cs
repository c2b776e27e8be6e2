/*
 * Keeps one configuration's list of polled machines and links it to a dictionary of
 * XtInfoPollingClient objects that the caller passes in and shares by reference. AddMachine
 * creates a client the first time a machine ID appears and records the machine in aMachine.
 * CleanMachineTable drops entries with no registered play, record or VTR channel. When no
 * configuration in the given list still registers such a machine, it also deletes the matching
 * StatusPollingRequest row and closes the client. Both methods lock the shared dictionary, so they
 * serialise against each other on that object.
 */
using System;
using System.Collections;
using IpdDataObject;
using CLog = Log.CLog;
using System.Collections.Generic;
using CIpRemoteDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace StatusPollingII
{

    #region XtCConfigurationStatusPooling
    [Serializable]
    public class XtCConfigurationStatusPoolings
    {
        /// <summary>
        /// Log type passed with every exception and error this class logs.
        /// </summary>
        private static int s_LogType = 31;
        
        /// <summary>
        /// Holds XtCConfigurationStatusPooling items; CleanMachineTable casts every element to that
        /// type.
        /// </summary>
        public ArrayList aMachine = null;

        /// <summary>
        /// Supplied by the caller and not copied, so adds and removals here are seen by every
        /// holder of the same dictionary; it also serves as the lock object.
        /// </summary>
        private Dictionary<uint, XtInfoPollingClient> m_InfoPolling = null;
        private bool m_CalculateInfo = false;
       
        /// <summary>
        /// A null _InfoPolling is stored as it is; the failure only appears later, when a method
        /// locks it and the exception is logged.
        /// </summary>
        public XtCConfigurationStatusPoolings(Dictionary<uint, XtInfoPollingClient> _InfoPolling, bool _CalculateInfo)
        {
            try
            {
                aMachine = new ArrayList();
                m_InfoPolling = _InfoPolling;
                m_CalculateInfo = _CalculateInfo;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Add a machine to the array, and its info polling if it does not exist yet
        /// </summary>
        /// <param name="_IdMachine">machine to be added</param>
        /// <returns>-1 : Dll error / index of the added machine</returns>
        public int AddMachine(uint _IdMachine)
        {
            int sRes = -1;
            try
            {
                lock (m_InfoPolling)
                {
                    // A client is created once per machine ID; a machine already present, even
                    // from another configuration, keeps its existing client.
                    if (!m_InfoPolling.ContainsKey(_IdMachine))
                    {
                        m_InfoPolling.Add(_IdMachine, new XtInfoPollingClient(_IdMachine, m_CalculateInfo));
                    }
                    // Appended even if the same machine is already listed, so repeated calls add
                    // several entries; returns the new index, or -1 if anything threw.
                    sRes = this.aMachine.Add(new XtCConfigurationStatusPooling(_IdMachine));
                }
            }

            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }

            return sRes;
        }

        /// <summary>
        /// Remove all machines from the arraylist which don't registered any LTC port
        /// </summary>
        public void CleanMachineTable(ArrayListEx _Configuration)
        {
            CIpRemoteDb.CIpRemoteDb dbConnection = null;

            try
            {
                string strRequest;
                int iNbRowsAffected;
                XtCConfigurationStatusPoolings _conf;

                lock (m_InfoPolling)
                {
                    // One connection serves every delete in the pass and is destroyed in finally.
                    dbConnection = new CIpRemoteDb.CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);

                    for (int i = 0; i < aMachine.Count; i++)
                    {
                        bool lblnToRemove = true;
                        // An entry survives if any of its three registering values is nonzero;
                        // only an entry with all three at 0 goes on to removal.
                        if (lblnToRemove && ((XtCConfigurationStatusPooling)aMachine[i]).ablnPlayChannelRegistering != 0)
                        {
                            lblnToRemove = false;
                        }
                        if (lblnToRemove && ((XtCConfigurationStatusPooling)aMachine[i]).ablnRecChannelRegistering != 0)
                        {
                            lblnToRemove = false;
                        }
                        if (lblnToRemove && ((XtCConfigurationStatusPooling)aMachine[i]).ablnVtrChannelRegistering != 0)
                        {
                            lblnToRemove = false;
                        }
                        if (lblnToRemove)
                        {
                            // The rows and the info-polling client are dropped only when no configuration in
                            // _Configuration still has a channel registered for this machine,
                            // because those configurations share them.
                            bool lblnInConfiguration = false;
                            foreach (object o in _Configuration)
                            {
                                _conf = (XtCConfigurationStatusPoolings)o;
                                foreach (XtCConfigurationStatusPooling _polling in _conf.aMachine)
                                {
                                    if (_polling.IdMachine == ((XtCConfigurationStatusPooling)aMachine[i]).IdMachine)
                                    {
                                        if (_polling.ablnPlayChannelRegistering != 0 || _polling.ablnRecChannelRegistering != 0 || _polling.ablnVtrChannelRegistering != 0)
                                        {
                                            lblnInConfiguration = true;
                                            break;
                                        }
                                    }
                                }
                                if (lblnInConfiguration)
                                {
                                    break;
                                }
                            }
                            //----------------------------------------------------------------
                            // don't show funky error if LTC ECC ON without any channel selected
                            if (!lblnInConfiguration)
                            {
                                uint luiMachineID = ((XtCConfigurationStatusPooling)aMachine[i]).IdMachine;
                                strRequest = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2 AND RequestForMachine = @3";
                                // Binds @1 to the local machine ID, @2 to the current socket and
                                // @3 to the polled machine; a non-OK result is logged and cleanup
                                // continues.
                                if (dbConnection.Delete(out iNbRowsAffected, strRequest, CAVSP.CAVSP.MachineID, CAVSP.CAVSP.CurrentSocketStatic, ((XtCConfigurationStatusPooling)aMachine[i]).IdMachine) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    CLog.Log.AddError(s_LogType, "Error to delete machine in StatusPollingRequest table");
                                }
                                // The machine's rows and its info-polling client go once no
                                // configuration registers it: the rows of another client stay.
                                if (m_InfoPolling.ContainsKey(luiMachineID))
                                {
                                    m_InfoPolling[luiMachineID].Close();
                                    m_InfoPolling.Remove(luiMachineID);

                                }
                            }
                            //----------------------------------------------------------------

                            aMachine.RemoveAt(i);
                            // Steps back after RemoveAt so the entry that shifted into slot i is
                            // checked next; removing index 2 of 5 makes the old index 3 the new
                            // index 2.
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dbConnection != null)
                    {
                        dbConnection.Destroy();
                        dbConnection = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(s_LogType, ex);
                }
            }
        }
    }

    #endregion
}
