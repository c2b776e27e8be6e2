/*
 * Part of the ucClient user control: converts a client mode into a fixed integer position, and
 * releases the control's component container before the base control's disposal runs.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Net.Security;
using System.Net.Sockets;

namespace Remote_Installer {
    public partial class ucClient : UserControl, IComparable {
        #region GetIndexFromMode
        /// <summary>
        /// Advanced maps to 0, CallUrgence to 1, Smart to 2 and CallAppel to 3; any other mode
        /// keeps the default 0, the same as Advanced.
        /// </summary>
        private int GetIndexFromMode(RemoteProtocol.ClientModes _ClientModes) {
            int iRetVal = 0;
            try {
                switch (_ClientModes) {
                    case RemoteProtocol.ClientModes.Smart:
                        iRetVal = 2;
                        break;

                    case RemoteProtocol.ClientModes.Advanced:
                        iRetVal = 0;
                        break;

                    case RemoteProtocol.ClientModes.CallAppel:
                        iRetVal = 3;
                        break;

                    case RemoteProtocol.ClientModes.CallUrgence:
                        iRetVal = 1;
                        break;
                }
            } catch (Exception ex) {
                // The exception is logged and the method still returns whatever value was set
                // before it.
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return iRetVal;
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Components are disposed only when disposing is true and the container exists.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs in both cases so the base control's cleanup always happens.
            base.Dispose(disposing);
        }
        #endregion

    }
}
