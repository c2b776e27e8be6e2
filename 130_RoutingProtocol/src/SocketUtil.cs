/*
 * Shuts down and closes a socket, logging any exception from either step, then sets the caller's
 * reference to null.
 */
using System;
using System.Net.Sockets;
using CLog = Log.CLog;
namespace RoutingProtocol
{
    public class SocketUtil
    {
        /// <summary>
        /// Close a socket without exception
        /// </summary>
        /// <param name="_SocketClient"></param>
        public static void CloseSocket(ref Socket _SocketClient)
        {
            if (_SocketClient != null)
            {
                try
                {
                    // Shutdown is attempted only on a connected socket. Close still runs even if
                    // Shutdown threw, because each has its own try block.
                    if (_SocketClient.Connected)
                    {
                        _SocketClient.Shutdown(SocketShutdown.Both);
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                try
                {
                    _SocketClient.Close();

                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
                // The parameter is passed by ref, so the caller's variable becomes null and a
                // second call does nothing.
                _SocketClient = null;
            }
        }
        static int m_LogType = 95;
    }
}
