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
    public class UsbInit
    {

        #region private

        //--------------------------
        // Refer to CLogType.h In LogSource project.
        // The LogType used for logging the messages in log files.
        //--------------------------
        private static int m_LogType = 95;
        /// <summary>
        /// Set once by the constructor; InitTransport throws a null reference, caught and logged,
        /// if it is null.
        /// </summary>
        private UsbPort _usbPort;
        private string _logPrefix = "UsbInit";
        #endregion


        #region constructors
        /// <summary>
        /// constructor
        /// </summary>
        public UsbInit(UsbPort usbPort)
        {
            try
            {
                _usbPort = usbPort;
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
        /// initialize the USB transport, register it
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
                CLog.Log.AddLog(m_LogType, _logPrefix + " : InitTransport: starting serial transport " + _usbPort.Port);
                // The third argument marks this channel as USB; SerialInit builds the same channel
                // without it.
                SerialChannel serialChannel = new SerialChannel(_usbPort.Port, HostRouter.Current.LocalHostId, true);

                CLog.Log.AddLog(m_LogType, _logPrefix + " : InitTransport: Opening " + _usbPort.Port + ", 115200 bauds");

                // Note default for USB UART
                SerialChannelOpenData data = new SerialChannelOpenData();
                // Fixed at 115200 for the USB UART; IsUsb must agree with the flag given to the
                // constructor.
                data.BaudRate = (uint)115200;
                data.IsUsb = true;

                string errStr = string.Empty;
                short retCode = serialChannel.Open(data, ref errStr);
                // A nonzero code means the port did not open; nothing has been registered yet, so
                // returning here leaves no transport or host behind.
                if (retCode != 0)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : InitTransport: Open failed, return code = " + retCode.ToString());
                    //Not critical, silently continue
                    return;
                }

                CLog.Log.AddLog(m_LogType, _logPrefix + " : InitTransport: USB " + _usbPort.Port + ", started");
                GuiController.Current.DisplayGuiMessage("USB transport " + _usbPort.Port + " started");

                // Attach for LinkTo/Up Down events

                serialChannel.OnLinkUp += new EventHandler(TransportManager.Current.serialChannel_OnLinkUp);
                // Handlers are attached before AddTransport so no link event raised after
                // registration is missed.
                serialChannel.OnLinkDown += new EventHandler(TransportManager.Current.serialChannel_OnLinkDown);

                // Now that the serial port is alive, we send a CurrentHost
                // to HostRouter
                // This must be placed before starting the thread link

                if (TransportManager.Current.AddTransport(serialChannel) == false)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : InitTransport: AddTransport failed for USB channel " + _usbPort.Port);
                    GuiController.Current.DisplayGuiError("AddTransport failed for USB channel" + _usbPort.Port);
                    serialChannel.OnLinkUp -= new EventHandler(TransportManager.Current.serialChannel_OnLinkUp);
                    serialChannel.OnLinkDown -= new EventHandler(TransportManager.Current.serialChannel_OnLinkDown);
                    serialChannel.Close();
                    return;
                }
                // The unit id is the last character of the port name parsed as a digit, so a port
                // name that does not end in a digit throws here and is logged by the outer catch
                // after the transport was already added.
                byte localUnitId = byte.Parse(_usbPort.Port.Substring(_usbPort.Port.Length - 1, 1));


                // Add a XtHost that is supposed to subscribe to the console
                // The role of the console is to maintain a list of subscribers
                // routing will then automatically send the status of any PcHost to the subscribers

                XtHost CurrenthostUsb = new XtHost((uint)0, HostRouter.Current.LocalHostId, _usbPort.Port, HostStatus.ConnectingStartUp, false);
                // The host is created with id 0 and ConnectingStartUp, so its real state comes
                // later from the link events.
                if (HostRouter.Current.AddXtHost(CurrenthostUsb) == false)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : InitTransport: AddXtHost failed");
                }
            }
            catch (Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }

            return;
        }
        #endregion


        #region private funtions
        #endregion
    }
}
