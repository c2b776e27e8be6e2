/*
 * Reports the log queues held by the shared log instance to monitoring: a grid row with the number
 * of queues, then for each application a grid row with its pending entry total and a list of those
 * entries. The queue dictionary stays locked for the whole read, so entries cannot be added or
 * removed mid-report. Any failure is recorded through the log itself and not thrown to the caller.
 */
using System;
using System.Collections.Generic;

using Log;

namespace MonitoringManager
{
    class LogMonitoring : IMonitorable
    {
        /// <summary>
        /// Log type passed along with any exception recorded from GetData.
        /// </summary>
        private int m_LogType = 29;

        #region IMonitorable Membres

        public string GetName()
        {
            return "Log";
        }

        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            Log.iLogMonitoring oLog = Log.CLog.Log.Instance;
            try
            {
                // With no queue dictionary, nothing is added to the grid or the lists.
                if (oLog.LogQueues != null)
                {
                    lock (oLog.LogQueues)
                    {
                        _Grid.AddValue("Nombre de queue : ", oLog.LogQueues.Count.ToString());
                        foreach (KeyValuePair<int, LogQueueItem> lqi in oLog.LogQueues)
                        {
                            // The dictionary key is cast to the APPLICATIONS enum for its label,
                            // and the value is the sum of the four queue counts; e.g. 1 critical,
                            // 0 errors, 2 exceptions and 5 logs gives "8".
                            _Grid.AddValue(((Log.CLog.APPLICATIONS)lqi.Key).ToString(), Convert.ToString( lqi.Value.Criticals.Count +  lqi.Value.Errors.Count +  lqi.Value.Exceptions.Count +  lqi.Value.Logs.Count));
                            // Each application gets its own list whose ID is the dictionary key,
                            // so there is one list per queue.
                            List list = new List(lqi.Key, ((Log.CLog.APPLICATIONS)lqi.Key).ToString());
                            list.AddColumn("Ordre");
                            list.AddColumn("Type");
                            list.AddColumn("Description");
                            // Rows go in by severity (critical, exception, error, then log), and
                            // the Ordre column carries that rank from 1 to 4.
                            foreach (object o in lqi.Value.Criticals)
                            {
                                list.AddRow(new string[] { "1", "Critical", o.ToString() });
                            }
                            foreach (object o in lqi.Value.Exceptions)
                            {
                                list.AddRow(new string[] { "2", "Exception", o.ToString() });
                            }
                            foreach (object o in lqi.Value.Errors)
                            {
                                list.AddRow(new string[] { "3", "Error", o.ToString() });
                            }
                            foreach (object o in lqi.Value.Logs)
                            {
                                list.AddRow(new string[] { "4", "Log", o.ToString() });
                            }
                            _List.AddList(list);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            
        }

        #endregion
    }
}
