/*
 * Consumes the user queue on the user worker thread. Index rebuild, view reload and full load
 * requests become calls to the abstract WRefreshIndex and WGetDatas and the overridable
 * WGetAllDatas. Each request first removes queued duplicates and requests it makes redundant, so a
 * burst of notifications leads to a single reload.
 */
#region Using directives

using System;
using UserManager;
using CLog = Log.CLog;
using RenlaNix;
using IpdDataObject;

#endregion

namespace IpdDataGridControl
{
    public partial class DataManagementBase
    {
        protected abstract void WRefreshIndex(bool _WithColumns);

        protected abstract void WGetDatas(bool _WithColumns);

        /// <summary>
        /// Empty by default; only a GetAllDatas request calls it.
        /// </summary>
        protected virtual void WGetAllDatas()
        { 
        }

        /// <summary>
        /// Pops until the queue is empty, so requests pushed while it runs are handled in the same
        /// call. WorkingUserThread calls it about every 100 ms.
        /// </summary>
        protected virtual void WorkingUserQueue()
        {
            PriorityQueueElement<CEventData> data = null;

            try
            {
                if (m_eventUserQueue != null)
                {
                    while (m_eventUserQueue.Length > 0)
                    {
                        data = m_eventUserQueue.Pop();

                        SaveExecutedEvent(data);

                        switch ((PluginEventType)data.Type)
                        {
                            case PluginEventType.RefreshIndex:
                                {
                                    // A full index rebuild makes pending row changes stale, so the
                                    // change queue is emptied. Requests that reload columns are kept.
                                    m_eventUserQueue.RemoveType((int)PluginEventType.RefreshIndex);
                                    m_eventUserQueue.RemoveType((int)PluginEventType.RefreshView);
                                    m_eventUserQueue.RemoveType((int)PluginEventType.GetAllDatas);
                                    m_eventAVSPQueue.RemoveAll();

                                    WRefreshIndex(false);
                                    break;
                                }
                            // A rebuild with columns supersedes every queued request in both
                            // queues, so both are emptied before WRefreshIndex(true).
                            case PluginEventType.RefreshIndexWithColumns:
                                {
                                    m_eventUserQueue.RemoveAll();
                                    m_eventAVSPQueue.RemoveAll();

                                    WRefreshIndex(true);
                                    break;
                                }
                            case PluginEventType.RefreshView:
                                {
                                    // Duplicates are removed first. With ten RefreshView requests
                                    // already queued, the first one popped removes the other nine
                                    // and WGetDatas(false) runs once.
                                    m_eventUserQueue.RemoveType((int)PluginEventType.RefreshView);

                                    WGetDatas(false);
                                    break;
                                }
                            case PluginEventType.GetAllDatas:
                                {
                                    m_eventUserQueue.RemoveType((int)PluginEventType.GetAllDatas);

                                    WGetAllDatas();

                                    break;
                                }
                            case PluginEventType.RefreshViewWithColumns:
                                {
                                    // Plain RefreshView requests are removed as well, because this
                                    // request also calls WGetDatas, with columns.
                                    m_eventUserQueue.RemoveType((int)PluginEventType.RefreshView);
                                    m_eventUserQueue.RemoveType((int)PluginEventType.RefreshViewWithColumns);

                                    WGetDatas(true);
                                    break;
                                }
                        } // switch (data.Type)
                    } // while (m_eventUserQueue.Length > 0)
                } // if (m_eventUserQueue != null)
            }
            catch (Exception e)
            {
                CLog.Log.AddException(s_LogType, e);
            }
        }
    }
}
