/*
 * Declares private helper types for the MonitoringGUI form. They are an enum of monitored
 * application kinds with fixed numeric values, a pair of strings naming a machine and application
 * for a ping, and delegate signatures for filling grids from lists or setting ping text.
 */
using System;
using System.Windows.Forms;

using Log.CLog;

namespace MonitoringManager.MonitoringGUI
{
    public partial class MonitoringGUI : Form
    {
        #region Enum
        private enum AppplicationType
        {
            Routing = 0,
            Synchro = 1,
            IPScheduler = 2,
            VTR = 3,
            DriveDetection = 4
        };
        #endregion

        #region Structure
        internal struct PingParam
        {
            public string machineId;
            public string applicationId;
        }
        #endregion

        #region Delegate
        private delegate void SetIpSchedulerDatadelegate(IGrid _grid, ILists _dataList);
        private delegate void SetSynchroDatadelegate(ILists _dataList, IGrid _dataGrid);
        private delegate void SetVtrDatadelegate(IGrid _grid, ILists _dataList);
        private delegate void SetPingTextdelegate(IGrid _CurGrid);
        private delegate void SetRoutingDatadelegate(IGrid _grid, ILists _dataList);
        #endregion
    }
}
