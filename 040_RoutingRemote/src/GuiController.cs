/*
 * Runs the local IpdComm TCP server and ties each accepted client to an IpdCommHandler registered
 * with Applications. StartIpdCommTcpServer opens a TcpServer on Config.IpdCommTcpPort and
 * subscribes the singleton's handlers; when the server fails, the error goes to the GUI and the
 * server is stopped and started again. Per-client close and failure events remove the handler from
 * Applications, and a failure also tells TransportManager that the application closed and removes
 * that application. Errors reach the GUI through the OnGuiError event, and each event handler
 * catches and logs its own exceptions.
 */
using System;
using Log;
using TcpComm;

namespace RoutingRemote
{
    /// <summary>A mean for GUI to update UI</summary>
    public class GuiController
    {
        #region data
        /// <summary>
        /// Created on first use by Current; _forLocking guards that creation.
        /// </summary>
        static private GuiController _current = null;
        static object _forLocking = new object();

        /// <summary>
        /// Static, so one listener is shared; Stop closes it but keeps the reference, and Start
        /// replaces it.
        /// </summary>
        static private TcpServer _ipdCommTcpServer;

        private static int m_LogType = 95;
        static private string _logPrefix = "GuiController";
        #endregion

        #region singleton
        private GuiController()
        {
        }

        /// <summary>Singleton init</summary>
        static public GuiController Current
        {
            // The outer null check skips the lock once the instance exists; the inner check stops
            // two threads that both saw null from creating two instances.
            get
            {
                try
                {
                    if (_current == null)
                    {
                        lock (_forLocking)
                        {
                            if (_current == null)
                            {
                                _current = new GuiController();
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    try
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    catch { }
                }
                return _current;
            }
        }
        #endregion

        public void StopIpdCommTcpServer()
        {
            try
            {
                if (_ipdCommTcpServer != null)
                {
                    // Removal works because delegates compare by target and method, and Current
                    // returns the same instance that Start subscribed. Unsubscribing before Close
                    // means events raised during Close, including OnServerClosed, no longer reach
                    // these handlers.
                    _ipdCommTcpServer.OnConnectionAccepted -= new EventHandler(GuiController.Current.IpdCommTcpServer_OnConnectionAccepted);
                    _ipdCommTcpServer.OnConnectionFailed -= new EventHandler(GuiController.Current.IpdCommTcpServer_OnConnectionFailed);
                    _ipdCommTcpServer.OnServerStarted -= new EventHandler(_ipdCommTcpServer_OnServerStarted);
                    _ipdCommTcpServer.OnServerClosed -= new EventHandler(_ipdCommTcpServer_OnServerClosed);
                    _ipdCommTcpServer.Close();
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        public void StartIpdCommTcpServer()
        {
            try
            {
                // A new TcpServer is built on each call, and every handler is attached before Open
                // so that no event Open raises is missed.
                _ipdCommTcpServer = new TcpServer(Config.IpdCommTcpPort);
                _ipdCommTcpServer.OnConnectionAccepted += new EventHandler(GuiController.Current.IpdCommTcpServer_OnConnectionAccepted);
                _ipdCommTcpServer.OnConnectionFailed += new EventHandler(GuiController.Current.IpdCommTcpServer_OnConnectionFailed);
                _ipdCommTcpServer.OnServerStarted += new EventHandler(_ipdCommTcpServer_OnServerStarted);
                _ipdCommTcpServer.OnServerClosed += new EventHandler(_ipdCommTcpServer_OnServerClosed);
                _ipdCommTcpServer.Open();
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        private void _ipdCommTcpServer_OnServerClosed(object sender, EventArgs e)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + "_ipdCommTcpServer_OnServerClosed");
            }
            catch { } 
        }

        private void _ipdCommTcpServer_OnServerStarted(object sender, EventArgs e)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, _logPrefix + " : " +  "_ipdCommTcpServer_OnServerStarted");
            }
            catch { } 
        }

        //new ips client is connecting
        public void IpdCommTcpServer_OnConnectionAccepted(object sender, EventArgs e)
        {
            try
            {
                // The cast expects TcpInfoEventArgs from the server; any other type throws
                // InvalidCastException, which is only logged, and then no handler is created.
                TcpInfoEventArgs args = (TcpInfoEventArgs)e;
                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + "IpdCommTcpServer_OnConnectionAccepted " + args);
                IpdCommHandler ipdCommHandler = new IpdCommHandler(args.ClientSocket); //start ipd handler
                // A failed registration is only logged; the handler still gets its close and
                // failure subscriptions below.
                if (!Applications.Current.AddIpdCommHandler(ipdCommHandler))
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdCommTcpServer_OnConnectionAccepted: AddIpdCommHandler failed : " + args);
                }
                ipdCommHandler.OnConnectionFailed += new EventHandler(IpdTransportHandlerOnConnectionFailed);
                ipdCommHandler.OnConnectionClosed += new EventHandler(IpdTransportHandlerOnConnectionClosed);
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
            return;
        }

        private void IpdTransportHandlerOnConnectionClosed(object sender, EventArgs e)
        {
            try
            {
                // A normal close removes only the handler and reports the closed application; the
                // application entry itself stays registered.
                CLog.Log.AddLog(m_LogType, _logPrefix + " : " + "IpdTransportHandlerOnConnectionClosed removing handler " + ((IpdCommHandler)sender).ToString());
                if (!Applications.Current.RemoveIpdCommHandler((IpdCommHandler)sender))
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdTransportHandlerOnConnectionClosed handler not removed " + ((IpdCommHandler)sender).ToString());
                }
                // The handler's Application is cast to CIpRemoteCom.SocketStaticType so the
                // message shows the application's name.
                DisplayGuiMessage(string.Format("Local application {0} closed.", ((CIpRemoteCom.SocketStaticType)((IpdCommHandler)sender).Application).ToString()));
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        /// <summary>
        /// Only the listener is replaced; IpdCommHandlers already created keep their own sockets
        /// and subscriptions across the restart.
        /// </summary>
        public void IpdCommTcpServer_OnConnectionFailed(object sender, EventArgs e)
        {
            try
            {
                CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdCommTcpServer_OnConnectionFailed IpdComm server failed : " + ((TcpErrorEventArgs)e).Error);
                DisplayGuiError(string.Format("IpdComm server failed " + ((TcpErrorEventArgs)e).Error));
                
                StopIpdCommTcpServer();             //stop IpdCommServer but no stopping of launched application (if any)
                StartIpdCommTcpServer();            //start IpdCommServer
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        /// <summary>
        /// Unlike a normal close, a failure also announces that the local host's application closed
        /// and removes that application. Both steps run even when the handler could not be removed.
        /// </summary>
        private void IpdTransportHandlerOnConnectionFailed(object sender, EventArgs e)
        {
            try
            {
                IpdCommHandler ipdCommHandler = (IpdCommHandler)sender;
                CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdTransportHandlerOnConnectionFailed removing handler " + ipdCommHandler.ToString());
                if (!Applications.Current.RemoveIpdCommHandler(ipdCommHandler))
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdTransportHandlerOnConnectionFailed handler not removed " + ipdCommHandler.ToString());
                }

                // The notification goes out before RemoveApplication and uses the LocalHostId that
                // Config.ReadConfigFile stored on HostRouter.
                TransportManager.Current.NotifyApplicationClosed(HostRouter.Current.LocalHostId, ipdCommHandler.Application);

                if (!Applications.Current.RemoveApplication(HostRouter.Current.LocalHostId, ipdCommHandler.Application))
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + "IpdTransportHandlerOnConnectionFailed application not removed " + ipdCommHandler.Application.ToString());
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        public void DisplayGuiMessage(string message)
        {
        }

        /// <summary>
        /// Raises OnGuiError with a null sender; when no subscriber is attached, the message goes
        /// only to the error log.
        /// </summary>
        public void DisplayGuiError(string message)
        {
            try
            {
                if (OnGuiError == null)
                {
                    CLog.Log.AddError(m_LogType, _logPrefix + " : " + "DisplayGuiError no subscriber defined");
                }
                else
                {
                    ErrorEventArgs args = new ErrorEventArgs(message);
                    OnGuiError(null, args);
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                catch { }
            }
        }

        public event EventHandler OnGuiError;
    }
}

namespace RoutingRemote
{
    /// <summary>Class ErrorEventArgs declaration</summary>
    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and read back through Error.
        /// </summary>
        readonly string _error;

        public ErrorEventArgs(string error)
        {
            try
            {
                _error = error;
            }
            catch
            { }
        }

        public string Error
        {
            get { return _error; }
        }
    }
}
