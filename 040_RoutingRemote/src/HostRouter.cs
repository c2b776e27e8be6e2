/*
 * Keeps one process-wide table of known hosts and sends outgoing frames to the transport for each
 * frame's target host. XT hosts and PC hosts sit in two dictionaries keyed by string. A third
 * dictionary maps numeric host ids to those keys, and the high bit of an id tells the two kinds
 * apart. The add and remove methods keep the three dictionaries in step and adjust the static up
 * counters on XtHost and PcHost. Route reads the target id from a frame, resolves it to a
 * transport key and hands the frame to TransportManager. SetLocalHostIpAddress fills the cached
 * local addresses that IsLocalIPAddress reads, and VerifyDictionnaries, which the monitoring
 * command runs, removes XT entries that share a host id.
 */
namespace RoutingRemote
{
	using System;
	using System.Net;
	using System.Text;
	using System.Collections;
	using System.Collections.Generic;
	using Log;
	using IpdComm;
	using TcpComm;
	using NetConfiguration;
	using MonitoringManager;

	// main class
	public class HostRouter : IMonitorable
	{
		// singleton
		private static HostRouter _current = null;
		/// <summary>
		/// Lock object for the double-checked creation in Current, so concurrent first calls build
		/// only one HostRouter.
		/// </summary>
		private static object _forLocking = new Object();
		public static HostRouter Current
		{
			get
			{
                // If the constructor throws, the exception is logged and _current stays null, so
                // Current returns null and the next access tries again.
                try
				{
                    if (_current == null)
                    {
                        lock (_forLocking)
                        {
                            if (_current == null)
                            {
                                _current = new HostRouter();
                            }
                        }
                    }
                }
				catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
				return _current;
			}
		}

		// main constructor
		private HostRouter()
		{
		}

		// --------------------
		// properties and limits +constants
		// --------------------

		private const int Offset = 3; // 3 bytes offset with local host

		/// <summary>
		/// Static although it is exposed through an instance property; Route reads it to return
		/// success for locally handled XTs without sending anything.
		/// </summary>
		private static bool _isWinCEMode = false;
		public bool IsWinCEMode { get { return _isWinCEMode; } set { _isWinCEMode = value; } }

		/// <summary>
		/// Filled from TcpHelper on the first SetLocalHostIpAddress call and then reused; it is
		/// still null before that call.
		/// </summary>
		private IPAddress[] _localIpAddresses = null;
		private IPAddress _localIpAddress = null;

		/// <summary>
		/// Zero is the "no host" value: hosts added with id 0 get no id mapping, and SetHostId
		/// rejects it.
		/// </summary>
		private uint _localHostId = 0x0000; // to be assigned, keep this value to no host

		/// <summary>
		/// Keyed by host.Key, which GetLocalXts looks up through the serial or USB transport's Key.
		/// </summary>
		private Dictionary<string, XtHost> _xtHosts = new Dictionary<string, XtHost>();
		private Dictionary<string, PcHost> _pcHosts = new Dictionary<string, PcHost>();
		/// <summary>
		/// Maps host id to a key in either _xtHosts or _pcHosts; XT and PC ids share this one map
		/// and differ only by the high bit.
		/// </summary>
		private Dictionary<uint, string> _fromHostId = new Dictionary<uint, string>();

		public uint LocalHostId { get { return _localHostId; } set { _localHostId = value; } }

		/// <summary>
		/// Number of configured serial ports plus USB ports, whether or not an XT was found on
		/// them.
		/// </summary>
		public ushort LocalXtCount { get { return (ushort)(Config.CommPorts.Count + Config.UsbPorts.Count); } }

		private RoutingTableEntryType _routingTableEntryType = RoutingTableEntryType.Unknown;
		public RoutingTableEntryType RoutingTableEntryType { get { return _routingTableEntryType; } }

		/// <summary>
		/// Selection runs only while _localIpAddress is null; once an address is set, including the
		/// loopback fallback, later calls skip straight to returning NoIpAddress.
		/// </summary>
		public LocalHostIpAddressStatus SetLocalHostIpAddress()
		{
			try
			{
				if (_localIpAddress == null)
				{
					if (_localIpAddresses == null) _localIpAddresses = TcpHelper.GetLocalIpAddresses();
					
					if (_localIpAddresses.Length <= 0)
					{
						CLog.Log.AddError(m_LogType, _logPrefix + " : SetLocalHostIpAddress: cannot get local IP address, using loopback");
						_localIpAddress = IPAddress.Loopback;
						return LocalHostIpAddressStatus.NoIpAddress;
					}
					else
					{
						foreach (IPAddress ip in _localIpAddresses)
						{
							_routingTableEntryType = GetRoutingTableEntryType(ip);
							if (_routingTableEntryType != RoutingTableEntryType.Unknown)
							{
								_localIpAddress = ip;
								CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("SetLocalHostIpAddress: {0}, RoutingTableEntryType: {1}", _localIpAddress.ToString(), _routingTableEntryType.ToString()));
								return LocalHostIpAddressStatus.OK;
							}
						}

						// not found in routing table
						_localIpAddress = _localIpAddresses[0]; // take the first one found
						_routingTableEntryType = RoutingTableEntryType.Lan;
						CLog.Log.AddLog(m_LogType, _logPrefix + " : SetLocalHostIpAddress: IP address not found in routing table, using first found");
						CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("SetLocalHostIpAddress: {0}, RoutingTableEntryType: {1}", _localIpAddress.ToString(), _routingTableEntryType.ToString()));
						return LocalHostIpAddressStatus.NotFoundInRoutingTable;
					}
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			return LocalHostIpAddressStatus.NoIpAddress;
		}
		public IPAddress LocalHostIpAddress { get { return _localIpAddress; } }

		/// <summary>
		/// Exact WAN matches are checked before LAN ranges, so an address in both tables counts as
		/// Wan. Empty is returned only when nothing matched and the LAN table has no entries, which
		/// SetLocalHostIpAddress then accepts as a match.
		/// </summary>
		private RoutingTableEntryType GetRoutingTableEntryType(IPAddress localHost)
		{
			try
			{
				// wan routing table
				foreach (IPAddress ip in Config.RoutingTableWan) if (localHost.Equals(ip)) return RoutingTableEntryType.Wan;

				// lan routing table
				foreach (Range ipRange in Config.RoutingTableLan) if (Util.Current.IsIPAddressInRange(localHost, ipRange)) return RoutingTableEntryType.Lan;

				if (Config.RoutingTableLan.Count <= 0)
				{
					CLog.Log.AddError(m_LogType, _logPrefix + " : GetRoutingTableEntryType: LAN routing table is empty, using defaults");
					return RoutingTableEntryType.Empty;
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
			return RoutingTableEntryType.Unknown;
		}

		// list of Xt hosts datas
		public List<XtHostData> XtHostDatas
		{
			get
			{
				// The entries are copied under the dictionary's lock, so callers get a snapshot
				// that later adds and removes do not change; the capacity read before locking is
				// only a size hint.
				List<XtHostData> array = new List<XtHostData>(_xtHosts.Count);
				try
				{
					lock (((ICollection)_xtHosts).SyncRoot)
					{
						foreach (XtHost xt in _xtHosts.Values) array.Add(xt.Data);
					}
				}
				catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
				return array;
			}
		}
		// legacy: list of Xt hosts
		public Dictionary<string, XtHost>.ValueCollection XtHosts
		{
			get
			{
                try
				{
					// Returns the live ValueCollection; the lock covers only fetching it, and the
					// collection reflects later adds and removes.
					lock (((ICollection)_xtHosts).SyncRoot) return _xtHosts.Values;
				}
				catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
				return null;
			}
		}

		// list of PC hosts datas
		public List<PcHostData> PcHostDatas
		{
			get
			{
				List<PcHostData> array = new List<PcHostData>(_pcHosts.Count);
				try
				{
					lock (((ICollection)_pcHosts).SyncRoot)
					{
						foreach (PcHost pc in _pcHosts.Values) array.Add(pc.Data);
					}
				}
				catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
				return array;
			}
		}
		// legacy: list of PC hosts
		public Dictionary<string, PcHost>.ValueCollection PcHosts
		{
			get
			{
                try
				{
					lock (((ICollection)_pcHosts).SyncRoot) return _pcHosts.Values;
				}
				catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
				return null;
			}
		}

		// --------------------
		// internal events handlers
		// --------------------

		public void FirePcListChanged()
		{
		}

		/// <summary>
		/// Both overloads do nothing, so calls from RemovePcHost have no effect here.
		/// </summary>
		public void FirePcListChanged(PcHost pc)
		{
			// do nothing
		}

		// --------------------
		public void FireXtListChanged()
		{
		}

		public void FireXtListChanged(XtHost xt)
		{
			// do nothing
		}

		// --------------------
		public void FireHostsListChanged()
		{
		}

		// --------------------
		// host methods and functions
		// --------------------

		public bool AddXtHost(XtHost host)
		{
			try
			{
				// Id 0 is allowed, and such a host is stored by key only. A nonzero id must have
				// the high bit clear. A duplicate id is only logged, and SetHostId then points the
				// id at this newer host.
				if (host.HostId > 0x0000)
				{
					if (!IsXtHostId(host.HostId)) { CLog.Log.AddError(m_LogType, _logPrefix + " : AddXtHost: invalid host id " + host.HostId.ToString()); return false; }
					if (_fromHostId.ContainsKey(host.HostId) && Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("AddXtHost: key {0} already exist for {1}", host.HostId, _fromHostId[host.HostId]));
				}
				lock (((ICollection)_xtHosts).SyncRoot)
				{
					// A duplicate key rejects the host before any id mapping or counter change is
					// made.
					if (_xtHosts.ContainsKey(host.Key)) { CLog.Log.AddError(m_LogType, _logPrefix + " : AddXtHost XT host already in table"); return false; }
					else _xtHosts.Add(host.Key, host);
				}
				if (host.HostId > 0x0000) SetHostId(host.HostId, host.Key);
				// Counts only hosts that are up when added; RemoveXtHost and VerifyDictionnaries
				// decrement for HostUp, which keeps the count balanced.
				if (host.Status == HostStatus.HostUp) XtHost.CountUp++;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : AddXtHost host " + host.ToString() + " added");
				return true;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex);} catch { } }
			return false;
		}

		// HostRouter was modified because on remote routers we must allow changing dictionary
		public void SetHostId(uint hostId, string key)
		{
			try
			{
				if (hostId > 0x0000)
				{
					lock (((ICollection)_fromHostId).SyncRoot) // synchronize
					{
					if (_fromHostId.ContainsKey(hostId))
					{
						if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("SetHostId: key {0} already exist for {1} {2}", hostId, _fromHostId[hostId], key));
						_fromHostId[hostId] = key; // replace duplicated key
					}
					else _fromHostId.Add(hostId, key);
					}
				}
				else CLog.Log.AddError(m_LogType, _logPrefix + " : SetHostId: invalid host ID ");
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		// --------------------

		public XtHost GetXt(uint hostId)
		{
			try
			{
				// Goes from id to key to host; returns null when the id is unmapped or its key is
				// not in the XT table, as for a PC id.
				if (IsContainsXt(hostId)) return _xtHosts[_fromHostId[hostId]];
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return null;
		}

		public XtHost GetXt(string key)
		{
			XtHost xt = null;
			try
			{
				// A miss is logged and returns null.
				if (_xtHosts.ContainsKey(key)) xt = _xtHosts[key];
				else CLog.Log.AddLog(m_LogType, _logPrefix + " : GetXt: not found " + key);
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return xt;
		}

		// --------------------

		public ArrayList GetLocalXts()
		{
			// Checks serial ports, then USB ports. A port counts only when its transport exists,
			// an XT is registered under the transport's key, and that XT's MainPc is this router's
			// id; any other port is logged and skipped. A transport that is not a SerialChannel
			// makes the cast throw, and the XTs collected so far are returned.
			ArrayList xts = new ArrayList();
			try
			{
				// list all serial ports comm.
				if (Config.CommPorts.Count > 0)
				{
					foreach (CommPort com in Config.CommPorts)
					{
						SerialChannel comTransport = (SerialChannel)TransportManager.Current.GetTransport(com.Port); // port passed is used as a key
						if (comTransport == null) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: cannot get SerialChannel " + com.Port); continue; }
						XtHost xt = GetXt(comTransport.Key);
						if (xt == null) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: cannot get Xt " + comTransport.Key); continue; }
						if (xt.MainPc != _localHostId) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: invalid MainPc " + xt.MainPc); continue; }
						if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : GetLocalXts: " + xt);
						xts.Add(xt);
					}
				}

				// list all usb ports comm.
				if (Config.UsbPorts.Count > 0)
				{
					foreach (UsbPort usb in Config.UsbPorts)
					{
						SerialChannel usbTransport = (SerialChannel)TransportManager.Current.GetTransport(usb.Port); // port passed is used as a key
						if (usbTransport == null) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: cannot get SerialChannel " + usb.Port); continue; }
						XtHost xt = GetXt(usbTransport.Key);
						if (xt == null) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: cannot get Xt " + usbTransport.Key); continue; }
						if (xt.MainPc != _localHostId) { CLog.Log.AddError(m_LogType, _logPrefix + " : GetLocalXts: invalid MainPc " + xt.MainPc); continue; }
						if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : GetLocalXts: " + xt);
						xts.Add(xt);
					}
				}
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return xts;
		}

		/// <summary>
		/// Linear scan under the XT lock. It returns a new ArrayList, so callers may remove hosts
		/// while walking the result.
		/// </summary>
		public ArrayList GetXts(uint hostId)
		{
			ArrayList xts = new ArrayList();
			try
			{
				lock (((ICollection)_xtHosts).SyncRoot)
				{
					foreach (XtHost xt in _xtHosts.Values)
					{
						if (xt.MainPc == hostId)
						{
							if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : GetXts: " + xt);
							xts.Add(xt);
						}
					}
				}
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return xts;
		}

		public bool IsContainsXt(uint hostId)
		{
			try
			{
				// True only when the id is mapped and its key is an XT key; a PC id maps to a PC
				// key and yields false.
				if (_fromHostId.ContainsKey(hostId)) return _xtHosts.ContainsKey(_fromHostId[hostId]);
				else return false;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		public bool IsXtHostId(uint hostId)
		{
			try
			{
				// Example: 0x00000012 and 0 count as XT ids, while 0x80000012 does not.
				return ((hostId & 0x80000000) == 0); // is xt host id if high bit is 0
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		/// <summary>
		/// Locally handled means the XT is known and its MainPc equals this router's id.
		/// </summary>
		public bool IsXtHandledLocally(uint hostId)
		{
			try
			{
				if (IsXtHostId(hostId))
				{
					XtHost xt = GetXt(hostId);
					if (xt != null && xt.MainPc == _localHostId) return true;
				}
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		// --------------------

		public bool AddPcHost(PcHost host)
		{
			try
			{
				// Same rules as AddXtHost, except that a nonzero id must have the high bit set.
				if (host.HostId > 0x0000)
				{
					if (!IsPcHostId(host.HostId)) { CLog.Log.AddError(m_LogType, _logPrefix + " : AddPcHost: invalid host id " + host.HostId.ToString()); return false; }
					if (_fromHostId.ContainsKey(host.HostId) && Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("AddPcHost: key {0} already exist for {1}", host.HostId, _fromHostId[host.HostId]));
				}
				lock (((ICollection)_pcHosts).SyncRoot)
				{
					if (_pcHosts.ContainsKey(host.Key)) { CLog.Log.AddError(m_LogType, _logPrefix + " : AddPcHost PC host already in table: " + host.Key); return false; }
					else _pcHosts.Add(host.Key, host);
				}
				if (host.HostId > 0x0000) SetHostId(host.HostId, host.Key);
				// A PC with LocalHost status is counted here, and RemovePcHost decrements for the
				// same statuses.
				if (host.Status == HostStatus.HostUp || host.Status == HostStatus.LocalHost) PcHost.CountUp++;
				CLog.Log.AddLog(m_LogType, _logPrefix + " : AddPcHost host " + host.ToString() + " added");
				return true;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		/// <summary>
		/// Counts XT hosts per nonzero id, then rescans all XTs for each id. A down host whose id
		/// is shared is removed if RemoteEntry, otherwise detached by setting its HostId to 0. A
		/// down host that owns its id alone is kept. Among up hosts the first is kept, but a
		/// RemoteEntry one gives way to a later non-remote one, and two non-remote up hosts are
		/// only logged. Example: id 5 on a remote down A and a local up B removes A and maps 5 to
		/// B.
		/// </summary>
		public void VerifyDictionnaries()
		{
			try
			{
				bool changed = false;
				Dictionary<uint, int> listIds = new Dictionary<uint, int>();
				lock (((ICollection)_xtHosts).SyncRoot)
				{
					Dictionary<string, XtHost>.Enumerator enu = _xtHosts.GetEnumerator();
					while(enu.MoveNext())
					{
						if(enu.Current.Value.HostId!=0)
						{
							if (!listIds.ContainsKey(enu.Current.Value.HostId)) listIds.Add(enu.Current.Value.HostId, 1);
							else listIds[enu.Current.Value.HostId]++;
						}
					}
					enu.Dispose();
					Dictionary<uint, int>.Enumerator enu2 = listIds.GetEnumerator();
					List<XtHost> forRemove = new List<XtHost>();
					XtHost first = null;
					while(enu2.MoveNext())
					{
						first = null;
						// A fresh enumerator is taken for each id because the previous one was
						// disposed before hosts were removed; removing while enumerating would
						// invalidate it.
						enu = _xtHosts.GetEnumerator();
						while(enu.MoveNext())
						{
							if (enu.Current.Value.HostId == enu2.Current.Key)
							{
								if (enu.Current.Value.Status == HostStatus.HostDown)
								{
									if (enu2.Current.Value > 1)
									{
										if (enu.Current.Value.RemoteEntry) { changed = true; forRemove.Add(enu.Current.Value); } // take only a real one
										else
										{
											changed = true;
											// Changing a value's property does not invalidate the
											// running enumerator. The host stays in _xtHosts with
											// no id.
											enu.Current.Value.HostId = 0; // delete this one
										}
									}
									else
									{
										first = enu.Current.Value;  // keep the only host found, even if down
									}
								}
								else
								{
									if (first == null) first = enu.Current.Value;
									else
									{
										if (first.RemoteEntry){ changed = true; forRemove.Add(first); first = enu.Current.Value; }
										else if (enu.Current.Value.RemoteEntry) { changed = true; forRemove.Add(enu.Current.Value); }
										else CLog.Log.AddError(m_LogType, "Machine " + enu.Current.Value.HostId + " found more than one time on Com or Usb Entry");
									}
								}
							}
						}
						enu.Dispose();
						lock (((ICollection)_fromHostId).SyncRoot) // synchronize
						{
						// The id is pointed at the survivor. If none survived, for example when
						// every host with this id was down and shared it, the id mapping is
						// removed.
						if (first != null)
						{
							if (_fromHostId.ContainsKey(enu2.Current.Key)) _fromHostId[enu2.Current.Key] = first.Key;
							else _fromHostId.Add(enu2.Current.Key, first.Key);
						}
						else
						{
							if (_fromHostId.ContainsKey(enu2.Current.Key)) _fromHostId.Remove(enu2.Current.Key);
						}
						}
						// Remove unnecessary machines
						for (int i = 0; i < forRemove.Count; i++)
						{
							// The decrement happens only when the removal succeeded and the host
							// was up, matching how AddXtHost counted it.
							if (_xtHosts.Remove(forRemove[i].Key) && forRemove[i].Status == HostStatus.HostUp) XtHost.CountUp--;
						}

					}
					enu2.Dispose();
				}
				// Handlers are notified only after the XT lock is released, and only when
				// something was removed or detached.
				if (changed) Applications.Current.SendHostsListChangedToAllHandlers();

			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Takes the _xtHosts lock and then the _fromHostId lock, the same order
		/// VerifyDictionnaries uses.
		/// </summary>
		public void RemoveXtHost(XtHost xt)
		{
			try
			{
				lock (((ICollection)_xtHosts).SyncRoot)
				{
					if (_xtHosts.ContainsKey(xt.Key))
					{
						if (xt.HostId > 0x0000)
						{
							lock (((ICollection)_fromHostId).SyncRoot) // synchronize
							{
								if (_fromHostId.ContainsKey(xt.HostId))
								{
									// The mapping is dropped only if it still points at this host,
									// so a newer host that took over the id keeps it.
									if (_fromHostId[xt.HostId] == xt.Key)
									{
										CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("RemoveXtHost: remove key {0} for {1}", xt.HostId, _fromHostId[xt.HostId]));
										_fromHostId.Remove(xt.HostId);
									}
								}
								else CLog.Log.AddError(m_LogType, _logPrefix + " : RemoveXtHost: host id not found " + xt);
							}
						}
						if (xt.Status == HostStatus.HostUp) XtHost.CountUp--;
						CLog.Log.AddLog(m_LogType, _logPrefix + " : RemoveXtHost: remove XT " + xt);
						_xtHosts.Remove(xt.Key);
					}
				}
			}
			catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
		}

		/// <summary>
		/// Unlike RemoveXtHost, the id mapping is removed without checking which key it points to.
		/// Next every XT whose MainPc is this PC's id is removed, then the PC itself.
		/// </summary>
		public void RemovePcHost(PcHost host)
		{
			try
			{
				if (host.HostId > 0x0000)
				{
					lock (((ICollection)_fromHostId).SyncRoot) // synchronize
					{
						if (_fromHostId.ContainsKey(host.HostId))
						{
							CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("RemovePcHost: remove key {0} for {1}", host.HostId, _fromHostId[host.HostId]));
							_fromHostId.Remove(host.HostId);
						}
						else CLog.Log.AddError(m_LogType, _logPrefix + " : RemovePcHost: host id not found " + host);
					}
				}
				// remove every XTs handled by this PC host
				bool changed = false; // helper
				// GetXts returns a copy, so RemoveXtHost can change _xtHosts during this loop.
				foreach (XtHost xt in GetXts(host.HostId)) { RemoveXtHost(xt); changed = true; }
				if (changed) FireXtListChanged();
				lock (((ICollection)_pcHosts).SyncRoot)
				{
					if (_pcHosts.ContainsKey(host.Key))
					{
						if (host.Status == HostStatus.HostUp || host.Status == HostStatus.LocalHost) PcHost.CountUp--;
						_pcHosts.Remove(host.Key);
						CLog.Log.AddLog(m_LogType, _logPrefix + " : RemovePcHost host removed " + host);
						FirePcListChanged();
					}
					else CLog.Log.AddError(m_LogType, _logPrefix + " : RemovePcHost: PC host not found " + host);
				}
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
		}

		/// <summary>
		/// Before SetLocalHostIpAddress runs, the list is null; the exception is logged and false
		/// is returned. The loopback fallback is not in the list.
		/// </summary>
		public bool IsLocalIPAddress(IPAddress ipAddress)
		{
			try
			{
				foreach (IPAddress ip in _localIpAddresses) if (ipAddress.Equals(ip)) return true;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		public PcHost GetPc(IPAddress ipAddress)
		{
			try
			{
				// Finds only a PC whose key equals the address's ToString text.
				return GetPc(ipAddress.ToString());
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return null;
		}

		public PcHost GetPc(uint hostId)
		{
			try
			{
				// Same id-to-key-to-host lookup as GetXt(uint), against the PC table.
				if (IsContainsPc(hostId)) return _pcHosts[_fromHostId[hostId]];
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return null;
		}

		public PcHost GetPc(string key)
		{
			PcHost pc = null;
			try
			{
				// Unlike GetXt(string), a miss here is not logged.
				if (_pcHosts.ContainsKey(key)) pc = _pcHosts[key]; // can be null
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return pc;
		}

		public bool IsContainsPc(uint hostId)
		{
			try
			{
				if (_fromHostId.ContainsKey(hostId)) return _pcHosts.ContainsKey(_fromHostId[hostId]);
				else return false;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return false;
		}

		public bool IsPcHostId(uint hostId)
		{
			try { return ((hostId & 0x80000000) != 0); } // is pc host id if high bit is 1
			catch { return false; }
		}

		// --------------------

		public bool IsRoutable(uint hostId)
		{
			// Only this router's own id is not routable; unknown ids still count as routable.
			if (hostId == _localHostId) return false;
			return true;
		}
		
		// --------------------

		public short Route(byte[] data)
		{
			try
			{
				// Result codes: 0 sent, 1 frame too short, 2 unknown XT, 4 unknown PC, 5 PC not up
				// or send failed, 7 no transport, 8 exception. More than 13 bytes are required so
				// the 4-byte id at offset 9 is inside the frame.
				if (data.Length <= 13) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: invalid data length " + data.Length.ToString()); return 1; }
				// Read in the platform's byte order; on a little-endian machine, bytes 12 00 00 80
				// at offsets 9 to 12 give 0x80000012, a PC id.
				uint hostId = BitConverter.ToUInt32(data, 9);
				string key = String.Empty;
				// A locally handled XT is sent through its own key. Any other XT is redirected to
				// its MainPc so the PC block below picks a key. If MainPc is not a PC id, key
				// stays empty for the transport lookup.
				if (IsXtHostId(hostId))
				{
					if (!IsContainsXt(hostId)) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: XT target host not found #" + hostId); return 2; } // XT Host not found

					XtHost xt = GetXt(hostId);
					if (IsXtHandledLocally(hostId)) // get Xt
					{
						// In WinCE mode a locally handled XT gets success without any send here.
						if (IsWinCEMode) return 0; // will be treated by transportmanager.GetTransmitters()
						key = xt.Key;
					}
					else hostId = xt.MainPc; // else keep route by MainPc
				}
				if (IsPcHostId(hostId))
				{
					if (!IsContainsPc(hostId)) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: PC target host not found #" + hostId); return 4; } // PC Host not found
					PcHost pc = GetPc(hostId);
					// Only HostUp passes, so a PC with LocalHost status also gets code 5.
					if (pc.Status != HostStatus.HostUp) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: PC target host not up #" + pc); return 5; } // PC Host not up
					key = pc.Key;
				}
				
				ITransport tm = TransportManager.Current.GetTransport(key);
				if (tm == null) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: cannot get transport for host #" + hostId); return 7; } // transport manager
				
				// The byte at Offset is read as the command code. It is logged for every command
				// except the two scan commands, and the length test always holds once the first
				// check passed.
				if (data.Length > Offset && data[Offset] != (byte)IpdCommand.Argetarch && data[Offset] != (byte)IpdCommand.Remoteid) // if not host scan sequence
				{
					if (Config.LogDebugInfo) CLog.Log.AddLog(m_LogType, _logPrefix + " : " + String.Format("Route: sending {0} to host {1}", ((IpdCommand)data[Offset]).ToString(), tm));
				}

				ushort result = tm.Send(data);
				// A send failure reuses code 5, the same code as "PC not up".
				if (result != 0) { CLog.Log.AddError(m_LogType, _logPrefix + " : Route: transport send failed, " + result.ToString()); return 5; } // error when transmitting
				return 0; // OK
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return 8; // exception
		}

		// --------------------

		public uint[] GetHostsList()
		{
			// Returns null only when an exception occurs. Otherwise the list starts with this
			// router's id, even when it is 0, followed by up XT ids and up PC ids; PCs with
			// LocalHost status are left out.
			uint[] hostsList = null;
			try
			{
				List<uint> list = new List<uint>();
				list.Add(_localHostId); // us, the PC router

				lock (((ICollection)_xtHosts).SyncRoot)
				{
					foreach (XtHost xt in _xtHosts.Values) // all XT hosts
					{
						if (xt.Status == HostStatus.HostUp) list.Add(xt.HostId);
					}
				}
				lock (((ICollection)_pcHosts).SyncRoot)
				{
					foreach (PcHost pc in _pcHosts.Values) // all PC hosts
					{
						if (pc.Status == HostStatus.HostUp) list.Add(pc.HostId);
					}
				}
				hostsList = new uint[list.Count];
				list.CopyTo(hostsList) ;
			}
			catch (Exception ex) { try { CLog.Log.AddException(m_LogType, ex); } catch { } }
			return hostsList;
		}

		// --------------------

		public string Snapshot()
		{
			// Builds three tab-separated tables: the id map, the PCs and the XTs. It reads the
			// dictionaries without taking their locks.
			StringBuilder snap = new StringBuilder("HostId\tKey");
			snap.Append(Environment.NewLine);
			snap.Append("------\t---");
			snap.Append(Environment.NewLine);
			foreach (KeyValuePair<uint, string> de in _fromHostId)
			{
				snap.Append(de.Key.ToString()); snap.Append("\t");
				snap.Append(de.Value);
				snap.Append(Environment.NewLine);
			}
			snap.Append(Environment.NewLine);
			snap.Append("HostId\t\tIpAddress\tStatus\t\tMessage\tKey\t\tWDStart\t\t\tWDAnswer\t\tWDMaxAns");
			snap.Append(Environment.NewLine);
			snap.Append("------\t\t---------\t------\t\t-------\t---\t\t-------\t\t\t--------\t\t--------");
			snap.Append(Environment.NewLine);
			foreach (PcHost pc in _pcHosts.Values)
			{
				snap.Append(pc.HostId.ToString()); snap.Append("\t");
				snap.Append(pc.IpAddress.ToString()); snap.Append("\t");
				snap.Append(pc.Status.ToString()); snap.Append("\t");
				snap.Append(pc.Message); snap.Append("\t");
				snap.Append(pc.Key); snap.Append("\t");
				snap.Append(pc.WatchDogStarted.ToString()); snap.Append("\t");
				snap.Append(pc.WatchDogAnswer.ToString()); snap.Append("\t");
				snap.Append(pc.WatchDogMaxAnswer.ToString());
				snap.Append(Environment.NewLine);
			}
			snap.Append(Environment.NewLine);
			snap.Append("HostId\tComm\tMainPc\t\tStatus\tMessage\tKey\tWDStart\t\t\tWDAnswer\t\tWDMaxAns");
			snap.Append(Environment.NewLine);
			snap.Append("------\t----\t------\t\t------\t-------\t---\t-------\t\t\t--------\t\t--------");
			snap.Append(Environment.NewLine);
			foreach (XtHost xt in _xtHosts.Values)
			{
				snap.Append(xt.HostId.ToString()); snap.Append("\t");
				snap.Append(xt.CommPort.ToString()); snap.Append("\t");
				snap.Append(xt.MainPc.ToString()); snap.Append("\t");
				snap.Append(xt.Status.ToString()); snap.Append("\t");
				snap.Append(xt.Message); snap.Append("\t");
				snap.Append(xt.Key.ToString()); snap.Append("\t");
				snap.Append(xt.WatchDogStarted.ToString()); snap.Append("\t");
				snap.Append(xt.WatchDogAnswer.ToString()); snap.Append("\t");
				snap.Append(xt.WatchDogMaxAnswer.ToString());
				snap.Append(Environment.NewLine);
			}
			if (snap.Length > 0) return snap.ToString(); else return string.Empty;
		}

		// monitor methods
		public void ExecuteCommand(int _IDSession, ICommand _Command)
		{
			// The session and command are ignored, so any monitoring command runs
			// VerifyDictionnaries, the only command GetData offers.
			try
			{
				VerifyDictionnaries();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}
		public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
		{
			try
			{
				// Publishes the id map and the XT table as two monitoring lists, each offering
				// VerifyDictionnaries as command 0; _Type and _Grid are not used.
				List _ListData = new List(0, "FromHostId");
				_ListData.AddCommand(0,"VerifyDictionnaries");
				_ListData.AddColumn("Key");
				_ListData.AddColumn("Value");

				Dictionary<uint, string>.Enumerator enu = _fromHostId.GetEnumerator();
				while (enu.MoveNext())
				{
					_ListData.AddRow(new string[] { enu.Current.Key.ToString(), enu.Current.Value.ToString()});
				}
				enu.Dispose();
				_List.AddList(_ListData);

				_ListData = new List(1, "XtHosts");
				_ListData.AddCommand(0, "VerifyDictionnaries");
				_ListData.AddColumn("Key");
				_ListData.AddColumn("ValueKey");
				_ListData.AddColumn("Status");
				_ListData.AddColumn("HostId");
				_ListData.AddColumn("MainPc");
				_ListData.AddColumn("RemoteEntry");
				_ListData.AddColumn("CommPort");


				Dictionary<string, XtHost>.Enumerator enu2 = _xtHosts.GetEnumerator();
				while (enu2.MoveNext())
				{
					// Key is the dictionary key and ValueKey is the host's own Key, so a mismatch
					// between the two shows up here.
					_ListData.AddRow(new string[] { enu2.Current.Key.ToString(), enu2.Current.Value.Key.ToString(), enu2.Current.Value.Status.ToString(), enu2.Current.Value.HostId.ToString(), enu2.Current.Value.MainPc.ToString(), enu2.Current.Value.RemoteEntry.ToString(), enu2.Current.Value.CommPort.ToString() });

				}
				enu2.Dispose();
				_List.AddList(_ListData);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		public string GetName() { return "HostRouter"; }

		// log stuff
		private static int m_LogType = 95;
		private static string _logPrefix = "HostRouter";
	}

}
