/*
 * Keeps the process-wide registry of open transports, keyed by transport key, and reacts to link
 * events raised by TCP and serial channels. Link-up and link-down handlers update the matching
 * PcHost or XtHost in HostRouter, refresh the GUI and the application lists, and send NewXt,
 * HostClosed or ApplicationClosed messages to peer PCs or to local Xts. Transports, AddTransport,
 * RemoveTransport, GetTransport, Contains and Close all lock the dictionary's SyncRoot. Close sets
 * a stop flag that ends the USB and serial start loops, then closes every registered transport.
 * Most methods catch and log their own exceptions rather than throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;

using Log;
using RenlaNix;
using IpdComm;
using NetConfig;
using TcpComm;
using CIpRemoteCom;

namespace RoutingRemote
{
	public class TransportManager
	{
		/// <summary>
		/// Index of the command byte in a protocol buffer; NotifyLocalXts switches on data[Offset].
		/// </summary>
		const int Offset = 3; // size of ['#','#','#',cmd] in buffer
		/// <summary>
		/// Log category passed to every CLog call in this class.
		/// </summary>
		static int m_LogType = 95;
		static object _forLocking = new object();
		static string _logPrefix = "TransportManager";
		/// <summary>
		/// Created lazily by Current; all handlers and callers share this one instance.
		/// </summary>
		static TransportManager _current = null;

		/// <summary>
		/// Set by Close and checked before each port in the start loops, so startup stops after the
		/// port in progress.
		/// </summary>
		bool _stop = false;
		/// <summary>
		/// Keyed by ITransport.Key; Dictionary.Add throws on a duplicate key, so a second transport
		/// with the same key is refused by AddTransport.
		/// </summary>
		Dictionary<String, ITransport> _transports = new Dictionary<string, ITransport>();
		IpdCommProtocol _ipdCommProtocol = new IpdCommProtocol();
		/// <summary>
		/// One instance reused by every NotifyApplicationClosed call; each call overwrites the
		/// source fields, and the target host is rewritten for each PC in the loop.
		/// </summary>
		RoutingData _routingData = new RoutingData();

        private TransportManager()
        {
        }
        
        public static TransportManager Current
		{
			get
			{
				try 
				{
					// Double-checked creation: the outer test skips the lock once the instance
					// exists, and the inner test stops two threads that both passed the outer test
					// from creating two instances.
					if(_current == null)
					{
						lock(_forLocking) 
						{
							if(_current == null)
								_current = new TransportManager();
						}
					}
				}
				catch (Exception ex)
				{
					try 
					{
						CLog.Log.AddException(m_LogType, ex);
					}
					catch	{
					}
				}
				return _current;
			}
		}



		public Dictionary<String, ITransport>.ValueCollection Transports 
		{
			get
			{
				Dictionary<String, ITransport>.ValueCollection tr = null;
				try 
				{
					lock(((ICollection)_transports).SyncRoot) 
					{
						// Dictionary.Values is a live view of the dictionary, so callers enumerate
						// it outside this lock.
						tr = _transports.Values;
					}
				}
				catch (Exception ex) 
				{
					try 
					{
						CLog.Log.AddException(m_LogType, ex);
					}
					catch	{
					}
				}
				return tr;
			}
		}
		
		public void StartUsbTransports()
		{
			try 
			{
				// Builds a UsbInit for each configured port in order; an exception from one port
				// is logged and ends the loop for the ports after it.
				if(Config.UsbPorts.Count > 0)
				{
					foreach(UsbPort port in Config.UsbPorts)
					{
						if(_stop)
							return;
						UsbInit usbInit = new UsbInit(port);
						usbInit.InitTransport();
					}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void StartSerialTransports()
		{
			try 
			{
				// Same pattern as the USB loop: one SerialInit per configured port, stopped early
				// by _stop or by the first exception.
				if(Config.CommPorts.Count > 0)
				{
					foreach(CommPort port in Config.CommPorts)
					{
						if(_stop)
							return;
						SerialInit serialInit = new SerialInit(port);
						serialInit.InitTransport();
					}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		// local events from transport TCP connections 	- start
		public void TcpChannelOnLinkUp(object sender, EventArgs e)
		{
			try 
			{
				// The sender must be a TcpChannel; any other type throws InvalidCastException,
				// which is logged below.
				TcpChannel tcpChannel = (TcpChannel) sender;	
				CLog.Log.AddLog(m_LogType, _logPrefix + " : TcpChannelOnLinkUp: " + tcpChannel.ToString()); 
				GuiController.Current.DisplayGuiMessage(String.Format("Tcp host# {0} is up", tcpChannel.HostId.ToString()));

				// A peer reporting our own host id is rejected before any PcHost is touched: it is
				// removed from the registry and closed.
				if(tcpChannel.HostId == HostRouter.Current.LocalHostId)	// HostId's must be unique
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkUp: HostId conflict, closing " + tcpChannel.ToString());
					GuiController.Current.DisplayGuiError(String.Format("HostId {0} conflict from IP adress {1}", tcpChannel.HostId.ToString(), tcpChannel.IPAddress.ToString()));
					RemoveTransport(tcpChannel);
					tcpChannel.Close();
					return;
				}

				// The PC is looked up by transport key; if none is found the error is only logged
				// and the channel stays registered.
				PcHost pc = HostRouter.Current.GetPc(tcpChannel.Key);

				if(pc == null)
					CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkUp: cannot get PC for TransportId " + tcpChannel.Key);
				else
				{
					pc.Status = HostStatus.HostUp;
					pc.Message = string.Empty;
					pc.HostId =  tcpChannel.HostId;

					// 4) gui
					HostRouter.Current.FirePcListChanged(pc);

					// 5) notify host list changed
					Applications.Current.SendHostsListChangedToAllHandlers();	

					// 6) broadcast to other PC's that I have new connected hosts
					if(HostRouter.Current.LocalXtCount > 0)
					{
						// Sends a NewXt for each local Xt that is up straight to the new peer's IP
						// address, so that peer learns which Xts this host serves.
						foreach(XtHost xt in HostRouter.Current.GetLocalXts())
						{
							if(xt.Status != HostStatus.HostUp)				// dont broadcast hosts that are not UP
								CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("TcpChannelOnLinkUp: Xt {0} not up {1}, skip broadcast", xt.HostId.ToString(), xt.Status.ToString()));
							else
							{
								NewXt newXt = new NewXt(xt.HostId);
								newXt.Send(tcpChannel.IPAddress);
							}
						}
					}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void TcpChannelOnLinkDown(object sender, EventArgs e)
		{
			try 
			{
				// Order matters: the transport is removed first, then local Xts get HostClosed
				// while pc.HostId is still known, then GuiCloseTcpConnection marks the PC down and
				// drops its applications and Xts.
				TcpChannel tcpChannel = (TcpChannel) sender;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : TcpChannelOnLinkDown: " + tcpChannel.ToString()); 
				GuiController.Current.DisplayGuiMessage(String.Format("Tcp host# {0} is down", tcpChannel.HostId.ToString()));

				PcHost pc = HostRouter.Current.GetPc(tcpChannel.Key);
				// When no PC matches the key, nothing is removed and the channel stays in the
				// registry.
				if(pc == null)
					CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkDown: cannot get PC for address " + tcpChannel.IPAddress);
				else
				{
					// remove link from transports
					RemoveTransport(tcpChannel);

					// notify all PC's about the change in an Xt host list (no XtHost in this event)
					NotifyHostClosed(pc.HostId);

					// gui - close tcp connection
					GuiCloseTcpConnection(pc, HostStatus.HostDown, string.Empty);
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void TcpChannelOnLinkFailed(object sender, EventArgs e)
		{
			try 
			{
				TcpChannel tcpChannel = (TcpChannel) sender;
				CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkFailed: " + tcpChannel.ToString()); 
				// An explicit cast, so e must be a TcpErrorEventArgs or null; a null e leaves
				// reason empty at the check below.
				TcpErrorEventArgs tcpErrArgs = (TcpErrorEventArgs) e;
				PcHost pc = HostRouter.Current.GetPc(tcpChannel.Key);
				// Same sequence as link-down, except the PC ends with status ConnectionFailed and
				// the error text as its message.
				if(pc == null)
					CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkFailed: cannot get PC for address " + tcpChannel.IPAddress);
				else
				{
					if(Config.LogDebugInfo)
						CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkFailed: RemoveTransport " + pc.ToString());
					// remove link from transports
					RemoveTransport(tcpChannel);

					// notify all PC's about the change in an Xt host list (no XtHost in this event)
					if(Config.LogDebugInfo)
						CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkFailed: NotifyHostClosed " + pc.HostId.ToString());
					NotifyHostClosed(pc.HostId);

					string reason = string.Empty;
					if((tcpErrArgs != null) && (tcpErrArgs.Error != null))
						reason = tcpErrArgs.Error;

					// gui - close tcp connection
					CLog.Log.AddError(m_LogType, _logPrefix + " : TcpChannelOnLinkFailed: GuiCloseTcpConnection" + reason);
					GuiCloseTcpConnection(pc, HostStatus.ConnectionFailed, reason);
				}
			}
			catch (Exception ex)
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void GuiCloseTcpConnection(PcHost pc, HostStatus status, string error)
		{
			try 
			{	
				// Sets the PC status and message first, so FirePcListChanged shows the new state
				// before its applications and Xts are closed and the host list is sent.
				if(Config.LogDebugInfo)
					CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("GuiCloseTcpConnection: {0} - {1} - {2}", 
						status.ToString(), error, pc.ToString())); 
 
				// 4) gui
				pc.Status = status;
				pc.Message = error;

				HostRouter.Current.FirePcListChanged(pc);

				// 2B) close all apps handled by this host, including xt's
				Applications.Current.RemoveApplications(pc.HostId);

				// 5) close Xt's handled by this pc
				GuiCloseXtsHandledBy(pc.HostId);

				// 6) notify host list changed
				Applications.Current.SendHostsListChangedToAllHandlers();	
			}
			catch (Exception ex)
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}
		
		public void NotifyHostClosed(uint hostId)
		{
			try 
			{
				// Nothing is sent when there are no local Xts; otherwise the host id must be a PC
				// host id, and a HostClosed buffer goes to each local Xt that is up.
				if(HostRouter.Current.LocalXtCount > 0)
				{
					if(!HostRouter.Current.IsPcHostId(hostId))
					{
						CLog.Log.AddError(m_LogType, _logPrefix + " : NotifyHostClosed: invalid HostId" + hostId.ToString());
						return;
					}
					CLog.Log.AddLog(m_LogType, _logPrefix + " : NotifyHostClosed " + hostId.ToString());
					GuiController.Current.DisplayGuiMessage("NotifyHostClosed " + hostId.ToString());

					byte [] data = _ipdCommProtocol.BuildHostClosed(hostId);
					NotifyLocalXts(data);
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void NotifyApplicationClosed(uint hostId, byte application)
		{
			try 
			{
				// Two stages: every PC that is up is sent an ApplicationClosed with target
				// application XT_ACS_NEW, then, if local Xts exist, one with target XT_ACS_COUNTER
				// goes to them.
				_routingData.SourceHostId = hostId;
				_routingData.SourceApplicationId = application;
				_routingData.TargetApplicationId =(byte)CIpRemoteCom.SocketStaticType.XT_ACS_NEW;

				foreach(PcHost pc in HostRouter.Current.PcHosts)
				{
					if(pc.Status == HostStatus.HostUp)	// dont waste cycles on hosts that are not UP
					{
						if(Config.LogDebugInfo)
							CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("NotifyApplicationClosed: {0}-{1} to {2}", 
								hostId.ToString(), ((CIpRemoteCom.SocketStaticType) application).ToString(), pc.HostId)); 
						GuiController.Current.DisplayGuiMessage(String.Format("NotifyApplicationClosed {0}-{1} to {2}", 
							hostId.ToString(), ((CIpRemoteCom.SocketStaticType) application).ToString(), pc.HostId));
					
						_routingData.TargetHostId = pc.HostId;
				
						// A buffer is built for each up PC, but it is routed only when HostRouter
						// reports the target as routable.
						byte [] data = _ipdCommProtocol.BuildApplicationClosed(_routingData);
						if(HostRouter.Current.IsRoutable(_routingData.TargetHostId))
							HostRouter.Current.Route(data);
					}
				}

				if(HostRouter.Current.LocalXtCount > 0)
				{
					// This host-id check guards only the local-Xt stage; the PCs have already been
					// notified by this point.
					if(!HostRouter.Current.IsPcHostId(hostId))
					{
						CLog.Log.AddError(m_LogType, _logPrefix +  " : NotifyApplicationClosed: invalid HostId" + hostId.ToString());
						return;
					}

					_routingData.TargetApplicationId = (byte)CIpRemoteCom.SocketStaticType.XT_ACS_COUNTER;
					byte [] data = _ipdCommProtocol.BuildApplicationClosed(_routingData);
					NotifyLocalXts(data);
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void NotifyLocalXts(byte [] data)
		{
			try 
			{

				// -gui ui only
				uint hostIdToFind = BitConverter.ToUInt32(data, 4);
				
				// Xts that are not up are skipped, and so are Xts that have no registered
				// transport.
				foreach(XtHost xtHost in HostRouter.Current.GetLocalXts())
				{
					if(xtHost.Status != HostStatus.HostUp)	// dont waste cycles on hosts that are not UP
						continue;

					ITransport transport = TransportManager.Current.GetTransport(xtHost.Key);
					if(transport == null)
						CLog.Log.AddError(m_LogType, _logPrefix + " : NotifyLocalXts: cannot get transport for host #" + xtHost.Key);
					else
					{
						switch((IpdCommand) data[Offset])
						{
							case IpdCommand.ApplicationClosed:
								// The same buffer is reused for every Xt: the receiving Xt's own
								// HostId is written into bytes 9 to 12 before each send. With two
								// Xts, 5 and 6, the first send carries 5 and the second carries 6.
								Buffer.BlockCopy(BitConverter.GetBytes(transport.HostId), 0, data, 9, 4);
								if(Config.LogDebugInfo)
									CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("NotifyLocalXts: ApplicationClosed {0}-{1} to {2}", 
										hostIdToFind.ToString(), ((CIpRemoteCom.SocketStaticType) data[8]).ToString(), transport.HostId));
								GuiController.Current.DisplayGuiMessage(String.Format("NotifyApplicationClosed {0}-{1} to {2}", 
									hostIdToFind.ToString(), ((CIpRemoteCom.SocketStaticType) data[8]).ToString(), transport.HostId));
								break;
							case IpdCommand.HostClosed:
								if(Config.LogDebugInfo)
									CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("NotifyLocalXts: HostClosed {0} to {1}", 
										hostIdToFind.ToString(), transport.HostId));
								GuiController.Current.DisplayGuiMessage(String.Format("NotifyHostClosed {0} to {1}", 
									hostIdToFind.ToString(), transport.HostId));
								break;
							default:
								CLog.Log.AddError(m_LogType, _logPrefix + " : NotifyLocalXts: invalid command 0x" + data[Offset].ToString("X2"));
								// An unknown command byte skips Send for this Xt; continue moves
								// on to the next Xt.
								continue;
						}
						// A nonzero result from Send is logged as a failure, and the loop goes on
						// to the next Xt.
						ushort result = transport.Send(data);
						if(result != 0)
							CLog.Log.AddError(m_LogType, _logPrefix + " : NotifyLocalXts: transport send failed, " + result.ToString());
					}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void GuiCloseXtsHandledBy(uint hostId)
		{
			try 
			{
				// Runs the serial link-down steps for each Xt that this host serves and that is
				// not already down; the caller sends the host-list update afterwards.
				foreach(XtHost xt in HostRouter.Current.GetXts(hostId))
					if(xt.Status != HostStatus.HostDown)
						SerialChannelLinkDownInternal(xt.HostId);
			}
			catch (Exception ex)
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}
		// local events from transport TCP connections 	- end

		// local events from transport serial connections 	- start
		public void serialChannel_OnLinkDown(object sender, EventArgs e)
		{
			try 
			{
				SerialChannel serialChannel = (SerialChannel)sender;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : serialChannel_OnLinkDown: " + serialChannel.ToString());
				// The Xt is found by the channel's HostId; the host-list update is sent once,
				// after the Xt is closed.
				SerialChannelLinkDownInternal(serialChannel.HostId);

				Applications.Current.SendHostsListChangedToAllHandlers();	// notify host list changed
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		private void SerialChannelLinkDownInternal(uint hostId)
		{
			try 
			{
				// Marks the Xt down, removes its applications and checks the HostRouter
				// dictionaries. It does not send the host-list update; serialChannel_OnLinkDown
				// and GuiCloseTcpConnection send it after calling this.
				string message = String.Format("Xt #{0} is down", hostId.ToString());
				if(Config.LogDebugInfo)
					CLog.Log.AddLog(m_LogType, _logPrefix + " : SerialChannelLinkDownInternal: " + message);
				GuiController.Current.DisplayGuiMessage(message);

				// 3) close Xt host that is down
				XtHost xt = HostRouter.Current.GetXt(hostId);
				if(xt == null)
					CLog.Log.AddError(m_LogType, _logPrefix + " : SerialChannelLinkDownInternal: cannot get XT #" + hostId);
				else
				{
					xt.Status = HostStatus.HostDown;
					xt.Message = string.Empty;
					HostRouter.Current.FireXtListChanged(xt);

					// remove all applications handled by this Xt host
					Applications.Current.RemoveApplications(xt.HostId);

					// verify if any objects must be removed from dictionnaries
					HostRouter.Current.VerifyDictionnaries();
				}
			}
			catch (Exception ex)
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public void serialChannel_OnLinkUp(object sender, EventArgs e)
		{
			try 
			{
				SerialChannel serialChannel = (SerialChannel)sender;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : serialChannel_OnLinkUp: " + serialChannel.ToString());	
				
				// 3) modify Xt host to be UP
				XtHost xt = HostRouter.Current.GetXt(serialChannel.Key);
				if(xt == null)
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : serialChannel_OnLinkUp GetXt failed " + serialChannel.ToString());	
					// With no matching Xt, a placeholder XtHost with ConnectionFailed status is
					// registered. If even that fails, the channel is closed, both handlers are
					// unhooked and the transport is removed. Either way the Xt is never marked up
					// here.
					xt = new XtHost(serialChannel.HostId, HostRouter.Current.LocalHostId, serialChannel.HostName, HostStatus.ConnectionFailed, false);
					xt.Message = "Internal error GetXt";

					if(!HostRouter.Current.AddXtHost(xt))
					{
						CLog.Log.AddError(m_LogType, _logPrefix + " : serialChannel_OnLinkUp HostRouter.AddXtHost failed");
						serialChannel.Close();
						serialChannel.OnLinkUp -= new EventHandler(TransportManager.Current.serialChannel_OnLinkUp);
						serialChannel.OnLinkDown -= new EventHandler(TransportManager.Current.serialChannel_OnLinkDown);
						RemoveTransport(serialChannel);
					}
					return;
				}
				// The Xt takes the channel's HostId before being marked up, so later lookups by
				// HostId find it.
				xt.HostId = serialChannel.HostId;
				xt.Status = HostStatus.HostUp;
				xt.Message = string.Empty;

				HostRouter.Current.FireXtListChanged(xt);
				
				// Registers the XT_ACS_COUNTER application for this Xt before the host list is
				// sent to all handlers.
				Applications.Current.SetApplication(serialChannel.HostId, (byte)CIpRemoteCom.SocketStaticType.XT_ACS_COUNTER);

				Applications.Current.SendHostsListChangedToAllHandlers();	// notify host list changed

				// check local dictionnaries
				HostRouter.Current.VerifyDictionnaries();

				// broadcast New Xt message in its own thread to prevent deadlocks	
				// GetHostsListSuccess will be called locally
				NewXt newXt = new NewXt(serialChannel.HostId);
				// NewXt.Broadcast runs on a background thread with a 10240-byte maximum stack, so
				// it does not keep the process alive at shutdown.
				Thread newXtThread = new Thread(new ThreadStart(newXt.Broadcast), 10240);
				newXtThread.Name = "XTSerial #" + serialChannel.HostId.ToString();
				newXtThread.Priority = ThreadPriority.Normal;
				newXtThread.IsBackground = true;
				newXtThread.Start();
			}
			catch (Exception ex)
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}
		// local events from transport serial connections 	- end


		public bool AddTransport(ITransport transport)
		{
			try 
			{
				CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("AddTransport adding transport {0}", transport.ToString())); 
  				lock(((ICollection)_transports).SyncRoot) 
				{
					// Add throws on a duplicate or null key; the exception is logged and the
					// method returns false, leaving any existing entry in place.
					_transports.Add(transport.Key, transport);
				}
 			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
				return false;
			}
			return true;
		}

		public bool RemoveTransport(ITransport transport)
		{
			try 
			{
				// The key test, the log line and the removal run under the same lock.
				lock(((ICollection)_transports).SyncRoot) 
				{
				// Returns false when the key is absent; the error is logged and the dictionary is
				// unchanged.
				if(_transports.ContainsKey(transport.Key)) 
				{
					CLog.Log.AddLog(m_LogType, _logPrefix + " : RemoveTransport removing transport " + _transports[transport.Key].ToString());
					_transports.Remove(transport.Key);
				}
				else
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : RemoveTransport transport not found #" + transport.Key.ToString());
					return false;
				}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
				return false;
			}
			return true;
		}

		public TcpChannel Contains(IPAddress ipAddress)
		{
			TcpChannel tcp = null;
			try 
			{
  				lock(((ICollection)_transports).SyncRoot) 
				{
					// Returns the first TcpChannel whose IPAddress equals the argument, or null;
					// other transport types are skipped.
					foreach(ITransport transport in _transports.Values)
						if(transport is TcpChannel)
						{
							TcpChannel tcpTransport = (TcpChannel) transport;
							if(tcpTransport.IPAddress.Equals(ipAddress))
							{
								tcp = tcpTransport;
								break;
							}
						}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : Contains IPAddress " + ipAddress.ToString() + " exception catched " + ex); 
				}
				catch	{
				}
			}
			return tcp;
		}
		
		public ITransport GetTransport(string key)
		{
			ITransport transport = null;
			try 
			{
				// Read under the lock; a missing key returns null and logs an error, so callers
				// must check for null.
				lock(((ICollection)_transports).SyncRoot) 
				{
					if(_transports.ContainsKey(key))
						transport = _transports[key];
				}
				if(transport == null)
					CLog.Log.AddError(m_LogType, _logPrefix + " : GetTransport: no transport found for transport #" + key);
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : GetTransport: transport #" + key + ", exception catched: " + ex); 
				}
				catch	{
				}
			}
			return transport;
		}

		public void Close()
		{                  
            try
			{
				// Set before closing so that a start loop still running quits at its next port.
				// Closed transports remain in the dictionary.
				_stop = true;		// force exit of loops
                lock (((ICollection)_transports).SyncRoot)
				{
					foreach(ITransport transport in _transports.Values)
					{
						CLog.Log.AddLog(m_LogType, _logPrefix + " : Close closing transport " + transport.ToString());
						transport.Close();
					}
				}
			}
			catch (Exception ex) 
			{
				try 
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				catch	{
				}
			}
		}

		public string Snapshot()
		{
			// Builds a tab-separated table: two header lines, then one row per non-null transport
			// with host id, type, key and status. The dictionary is read without taking the lock.
			StringBuilder transportInfo = new StringBuilder("HostId\tType\tKey\tStatus");
			transportInfo.Append(Environment.NewLine);
			transportInfo.Append("------\t----\t------\t---");
			transportInfo.Append(Environment.NewLine);

			foreach(ITransport transport in _transports.Values)
			{
				if(transport == null)
					continue;

				transportInfo.Append(transport.HostId.ToString());
				transportInfo.Append("\t");
				transportInfo.Append(transport.Type.ToString());
				transportInfo.Append("\t");
				transportInfo.Append(transport.Key);
				transportInfo.Append("\t");
				transportInfo.Append(transport.Status.ToString());

				transportInfo.Append(Environment.NewLine);
			}
			// The header makes Length always positive, so the built text is always returned.
			return (transportInfo.Length > 0) ? transportInfo.ToString() : string.Empty;
		}
    }
}
