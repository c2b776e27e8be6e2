using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Log;

namespace RoutingRemote
{
	/// <summary>
	/// This class is responsible for the initialization of the Routing
	/// </summary>
    public class SerialInit
    {

        #region private

        //--------------------------
        // Refer to CLogType.h In LogSource project.
        // The LogType used for logging the messages in log files.
        //--------------------------
        private static int m_LogType = 95;
        private CommPort _commPort;
        private string _logPrefix = "SerialInit";
        #endregion


        #region constructors
        /// <summary>
        /// constructor
        /// </summary>
        public SerialInit(CommPort commPort)
		{
            try
            {
                _commPort = commPort;
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }
        #endregion


        #region public funtions
        /// <summary>
        /// initialize the serial transport, register it
        /// and add the corresponding XtHost.
		/// 
		/// adapted from Routing/StartRouting.cs/DoTransportInitialization
        /// </summary>
        public void InitTransport()
        {
            //----------
            // MAIN REGION:
            //----------
			try
			{
				CLog.Log.AddLog(m_LogType, _logPrefix+" : InitTransport: starting serial transport " + _commPort.Port);
				// Without the USB flag this is a plain serial channel, matching IsUsb = false
				// below.
				SerialChannel serialChannel = new SerialChannel(_commPort.Port, HostRouter.Current.LocalHostId);
					   
				CLog.Log.AddLog(m_LogType,_logPrefix+" : InitTransport: Opening " + _commPort.Port + ", 115200 bauds");
					   
				SerialChannelOpenData data = new SerialChannelOpenData();
				data.BaudRate = (uint)115200;
				data.IsUsb = false;
				
				string errStr = string.Empty;
				// A nonzero return means the port could not be opened; errStr is filled by Open
				// but only the code is logged.
				short retCode = serialChannel.Open(data, ref errStr);
					   
				if (retCode != 0)
				{
					CLog.Log.AddError(m_LogType, _logPrefix+" : InitTransport: Open failed, return code = " + retCode.ToString());
					//Not critical, silently continue
					return;
				}
					   
				CLog.Log.AddLog(m_LogType, _logPrefix+" : InitTransport: Serial " + _commPort.Port + ", started");
				GuiController.Current.DisplayGuiMessage("Serial transport "+_commPort.Port+" started");
					   
				// Attach for LinkTo/Up Down events
					   
				serialChannel.OnLinkUp   += new EventHandler(TransportManager.Current.serialChannel_OnLinkUp);
				// Link handlers are attached before the channel is registered, so no event after
				// AddTransport is missed.
				serialChannel.OnLinkDown += new EventHandler(TransportManager.Current.serialChannel_OnLinkDown);
					   
				// Now that the serial port is alive, we send a CurrentHost
				// to HostRouter
				// This must be placed before starting the thread link
					   
				if (TransportManager.Current.AddTransport(serialChannel) == false)
				{
					CLog.Log.AddError(m_LogType, _logPrefix+" : InitTransport: AddTransport failed for serial channel " + _commPort.Port);
					GuiController.Current.DisplayGuiError("AddTransport failed for serial channel" +_commPort.Port);
					serialChannel.OnLinkUp   -= new EventHandler(TransportManager.Current.serialChannel_OnLinkUp);
					serialChannel.OnLinkDown -= new EventHandler(TransportManager.Current.serialChannel_OnLinkDown);
					serialChannel.Close();
					return;
				}
					   
					   
				// Add a XtHost that is supposed to subscribe to the console
				// The role of the console is to maintain a list of subscribers
				// routing will then automatically send the status of any PcHost to the subscribers
					   
				XtHost CurrenthostSerial = new XtHost((uint)0, HostRouter.Current.LocalHostId, _commPort.Port, HostStatus.ConnectingStartUp, false);
					   
				// A failed AddXtHost is only logged; the transport stays registered and running.
				if (HostRouter.Current.AddXtHost(CurrenthostSerial) == false)
				{
					CLog.Log.AddError(m_LogType, _logPrefix+" : StartSerialTransports: AddXtHost failed");
				}
			}
			catch (Exception ex)
			{
				try
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch{}
			}
			
			return;
        }
        #endregion
		
		
        #region private funtions
        #endregion
    }
}
