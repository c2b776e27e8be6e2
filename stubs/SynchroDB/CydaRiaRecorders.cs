// Stand-in for the CydaRia/OC recorders that the SynchroDB commands (part of the SynchroDB stand-in, see Program.cs):
// the SynchroDB claims the OC storages in RessourceManagement (114 looks up the SynchroDB managing one there), starts
// and stops a recorder's job on 114's start and stop record commands (IpClientCydaRiaCommand, the source item's ID)
// and reports each job through 135's StatusPollingOCServer: recording with its progress in seconds since its start,
// then stopped. No video is recorded.
using System;
using System.Collections.Generic;
using CAVSP;
using IpdDataObject.Classes;
using RenlaNix;
using StatusPollingII;
using CLog = Log.CLog;

namespace SynchroDB
{
    public partial class SynchroDBService
    {
        private StatusPollingOCServer m_OCStatus;
        private readonly Dictionary<int, DateTime> m_OCRecording = new Dictionary<int, DateTime>();
        private readonly Dictionary<int, long> m_OCRecorded = new Dictionary<int, long>();

        private void StartCydaRia()
        {
            m_OCStatus = new StatusPollingOCServer(m_Avsp);
            IpClientCydaRiaCommand.Event_DataReceived += OnCydaRiaCommand;
        }

        /// <summary>Claims the OC storages as it claims the XTs (ManageLsms), under 114's resource type.</summary>
        private void ManageCydaRias(CIpRemoteDb.CIpRemoteDb _Db, uint _Me)
        {
            int rows;
            byte oc = (byte)CIPRemoteConstants.StorageType.OC;
            int type = (int)CIPRemoteConstants.ProcessusReference.CydaRia;
            _Db.Insert(out rows, "INSERT INTO RessourceManagement (RessourceID, RessourceType, SynchroRequestManaging, SynchroManaging, WatchDogManaging, Mode) " +
                "SELECT ID, @1, -1, -1, GETDATE(), 0 FROM Storage WHERE Type = @2 AND NOT EXISTS (SELECT 0 FROM RessourceManagement WHERE RessourceID = Storage.ID AND RessourceType = @1)", type, oc);
            _Db.Update(out rows, "UPDATE RessourceManagement SET SynchroManaging = @1, SynchroRequestManaging = -1, Mode = 2, WatchDogManaging = GETDATE() " +
                "WHERE RessourceType = @2 AND RessourceID IN (SELECT ID FROM Storage WHERE Type = @3)", (int)_Me, type, oc);
        }

        private void OnCydaRiaCommand(object _Sender, EventArgs _Event)
        {
            CEventData data = (CEventData)_Event;
            object[] fields = (object[])((object[])data.objParameters)[1];
            try
            {
                int sourceItem = (int)fields[0];
                lock (m_OCRecording)
                {
                    switch ((byte)data.intCommande)
                    {
                        case IpClientCydaRiaCommand.CMD_START_RECORD_V01:
                            m_OCRecording[sourceItem] = DateTime.Now;
                            m_OCStatus.RemoveOC(sourceItem);
                            m_OCStatus.AddOC(sourceItem, () => OCStatus(sourceItem));
                            break;
                        case IpClientCydaRiaCommand.CMD_STOP_RECORD_V01:
                            if (m_OCRecording.ContainsKey(sourceItem))
                            {
                                m_OCRecorded[sourceItem] = (long)(DateTime.Now - m_OCRecording[sourceItem]).TotalSeconds;
                                m_OCRecording.Remove(sourceItem);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private CydaRiaRecStatus OCStatus(int _SourceItem)
        {
            CydaRiaRecStatus status = new CydaRiaRecStatus();
            status.SourceItemID.Value = _SourceItem;
            lock (m_OCRecording)
            {
                DateTime start;
                if (m_OCRecording.TryGetValue(_SourceItem, out start))
                {
                    status.JobStatus.Value = CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording;
                    status.RecProgress.Value = 1 + (long)(DateTime.Now - start).TotalSeconds;
                }
                else if (m_OCRecorded.ContainsKey(_SourceItem))
                    status.RecProgress.Value = m_OCRecorded[_SourceItem];
            }
            return status;
        }
    }
}
