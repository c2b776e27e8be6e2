/*
 * Publishes a snapshot of the routing service to the monitoring manager. The constructor keeps the
 * Routing instance and registers the object with the MonitorManager singleton, and Close removes
 * that registration, so the two calls belong together. Each GetData call rebuilds a grid of
 * counters and four row lists from the Routing instance and the static PcHost, XtHost and Config
 * values, colouring each host row by its status. The lists reach the return object only after all
 * of them have been built.
 */
using System;
using System.Collections.Generic;

using MonitoringManager;
using System.Drawing;

namespace RoutingRemote
{
	/// <summary>
	/// Surveillance du status du service routage
	/// </summary>
	class RoutageMonitoring : IMonitorable
	{
		/// <summary>
		/// Source of every counter and host list read by GetData; set once in the constructor.
		/// </summary>
		private Routing m_routing = null;
		/// <summary>
		/// Log category passed to every AddException call in this class.
		/// </summary>
		private int m_LogType = 95;

		#region Constructeur

		/// <summary>
		/// Instancie et enregistre la monitoring dans le monitoring manager
		/// </summary>
		public RoutageMonitoring(Routing _routing)
		{
			// Any exception from registration is swallowed, so construction completes even when
			// RegisterMe throws.
			try
			{
				m_routing = _routing;

				MonitorManager.Instance.RegisterMe(this);
			}
			catch	{}
		}

		#endregion


		#region IMonitorable Members

		public void ExecuteCommand(int _IDSession, ICommand _Command)
		{
			throw new Exception("The method or operation is not implemented.");
		}


		/// <summary>
		/// Retourne les données pour le monitoring
		/// </summary>
		/// <param name="_Type"></param>
		/// <param name="_Grid"></param>
		/// <param name="_List"></param>
		public void GetData(MonitoringManager.MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
		{
 			// Both ref parameters are replaced up front, so the caller gets fresh objects even
 			// when the try block below fails.
 			_Grid = new Grid();
			_List = new Lists();

			// Shared by all three host loops and never reset between them: a status missing from a
			// switch keeps the colour of the previous row, or White before any row has been
			// coloured.
			Color backgroundColor = Color.White;

			// On any exception the grid keeps the values added so far, no list is added, and the
			// error is logged.
			try
			{
				
				#region Récupère les valeurs des paramètres repris
					 
				// Msg perdus sur lien TCP n'est pas dans la classe routing
				long MsgPerdusTCP				= m_routing.TcpLostLink + PcHost.CountUp;

				// Msg perdus sur lien SERIE n'est pas dans la classe routing
				long MsgPerdusSerie			= m_routing.SerialLostLink + XtHost.CountUp;
				
				#endregion



				// ------------------------------------------------------------------------
				// Préparation Premier tableau
				// ------------------------------------------------------------------------

				#region Tableau 1
				
				_Grid.AddValue(RoutageColumnType.IDGROUPE1.ToString(),				(m_routing.HostId&0x7FFFFFFF).ToString());
				_Grid.AddValue(RoutageColumnType.IDGROUPE2.ToString(),				Config.WorkGroup.ToString());
				// The lost-message total adds the TCP link counter and PcHost.CountUp, e.g. 3 + 4
				// gives 7; the two parts also appear alone under MESSAGE_PERDUS_COAX and WD_TCP,
				// and the serial columns split the same way using XtHost.CountUp.
				_Grid.AddValue(RoutageColumnType.MESSAGE_PERDUS.ToString(),		MsgPerdusTCP.ToString());
				_Grid.AddValue(RoutageColumnType.MESSAGE_PERDUS_COAX.ToString(),	PcHost.CountUp.ToString());
				_Grid.AddValue(RoutageColumnType.MESSAGE_PERDUS_SERIE.ToString(),	MsgPerdusSerie.ToString());
				_Grid.AddValue(RoutageColumnType.MESSAGE_SERIE.ToString(),			XtHost.CountUp.ToString());
				_Grid.AddValue(RoutageColumnType.WD_TCP.ToString(),				m_routing.TcpLostLink.ToString());
				_Grid.AddValue(RoutageColumnType.WD_SERIE.ToString(),				m_routing.SerialLostLink.ToString());


				#endregion



				// ------------------------------------------------------------------------
				// Préparation deuxième tableau
				// ------------------------------------------------------------------------

				#region Tableau deux

				List list = new List(0, ListType.TABLE1.ToString());
				// Column order here must match the argument order of AddRow below: display port,
				// raw CommPort, host id, watchdog text, status.
				list.AddColumn(RoutageColumnType.PORT.ToString());
				list.AddColumn(RoutageColumnType.COMPORT.ToString());
				list.AddColumn(RoutageColumnType.ID.ToString());
				list.AddColumn(RoutageColumnType.WATCHDOG.ToString());
				list.AddColumn(RoutageColumnType.STATUT.ToString());

				string msg;

				// One row per serial host; table four below walks the same collection again with
				// different columns.
				foreach (XtHostData t in m_routing.RoutingXts)
				{
					switch (t.Status)
					{
						case HostStatus.HostUp:
							backgroundColor = Color.LightGreen;
							break;
						case HostStatus.HostDown:
						case HostStatus.ConnectionFailed:
							backgroundColor = Color.Red;
							break;
						case HostStatus.ConnectingStartUp:
						case HostStatus.ConnectingRouting:
						case HostStatus.ConnectingWatchDog:
						case HostStatus.GetHostId:
							backgroundColor = Color.Orange;
							break;
					}

					// The host message is appended only when it is non-empty, e.g. status HostDown
					// with message "x" gives "HostDown - x", while an empty message gives just
					// "HostDown".
					if (t.Message.Length > 0)
						msg = string.Format("{0} - {1}"
											, t.Status.ToString()
											, t.Message);
					else
						msg =  t.Status.ToString();

					string port;
					// The "REM:" marker is displayed as "Remote" in the PORT column, while the
					// COMPORT column still shows the raw value.
					if (t.CommPort.Equals("REM:"))
						port = "Remote";
					else
						port = t.CommPort;

					list.AddRow(backgroundColor,
							port,
							t.CommPort,
							t.HostId.ToString(),
							m_routing.GetWatchDogAnswerText(t),
							msg);
				}

				#endregion



				// ------------------------------------------------------------------------
				// Préparation troisième tableau
				// ------------------------------------------------------------------------

				#region Tableau trois

				List list1 = new List(0, ListType.TABLE2.ToString());
				list1.AddColumn(RoutageColumnType.ID.ToString());
				list1.AddColumn(RoutageColumnType.ADRESSE_IP.ToString());
				list1.AddColumn(RoutageColumnType.WATCHDOG.ToString());
				list1.AddColumn(RoutageColumnType.STATUT.ToString());

				// PC hosts also map Undefined to White and LocalHost to green, two statuses the
				// serial-host switches do not list.
				foreach (PcHostData pc in m_routing.RoutingPcs)
				{

					switch (pc.Status)
					{
						case HostStatus.Undefined:
							backgroundColor = Color.White;
							break;
						case HostStatus.HostUp:
						case HostStatus.LocalHost:
							backgroundColor = Color.LightGreen;
							break;
						case HostStatus.HostDown:
						case HostStatus.ConnectionFailed:
							backgroundColor = Color.Red;
							break;
						case HostStatus.ConnectingStartUp:
						case HostStatus.ConnectingRouting:
						case HostStatus.ConnectingWatchDog:
						case HostStatus.GetHostId:
							backgroundColor = Color.Orange;
							break;
					}

					if (pc.Message.Length > 0)
						msg = string.Format("{0} - {1}"
											, pc.Status.ToString()
											, pc.Message);
					else
						msg = pc.Status.ToString();

					// The id column goes through GetPcHostIdText rather than the raw HostId text
					// used for serial hosts.
					list1.AddRow(backgroundColor,
							m_routing.GetPcHostIdText(pc.HostId),
							pc.IpAddress.ToString(),
							m_routing.GetWatchDogAnswerText(pc),
							msg);
				}
				#endregion



				// ------------------------------------------------------------------------
				// Préparation quatrième tableau
				// ------------------------------------------------------------------------

				#region Tableau quatre

				List list2 = new List(0, ListType.TABLE3.ToString());
				list2.AddColumn(RoutageColumnType.ID.ToString());
				list2.AddColumn(RoutageColumnType.TYPE_LIAISON.ToString());
				list2.AddColumn(RoutageColumnType.PORT.ToString());
				list2.AddColumn(RoutageColumnType.WATCHDOG.ToString());
				list2.AddColumn(RoutageColumnType.STATUT.ToString());


				foreach (XtHostData xt in m_routing.RoutingXts)
				{
					switch (xt.Status)
					{
						case HostStatus.HostUp:
							backgroundColor = Color.LightGreen;
							break;
						case HostStatus.HostDown:
						case HostStatus.ConnectionFailed:
							backgroundColor = Color.Red;
							break;
						case HostStatus.ConnectingStartUp:
						case HostStatus.ConnectingRouting:
						case HostStatus.ConnectingWatchDog:
						case HostStatus.GetHostId:
							backgroundColor = Color.Orange;
							break;
					}

					if (xt.Message.Length > 0)
						msg = string.Format("{0} - {1}"
											, xt.Status.ToString()
											, xt.Message);
					else
						msg = xt.Status.ToString();

					string port;
					if (xt.CommPort.Equals("REM:"))
						port = "Remote";
					else
						port = xt.CommPort;

					// The TYPE_LIAISON column is filled with the GetPcHostIdText of the serial
					// host's MainPc.
					list2.AddRow(backgroundColor,
							xt.HostId.ToString(),
							m_routing.GetPcHostIdText(xt.MainPc),
							port,
							m_routing.GetWatchDogAnswerText(xt),
							msg);
				}


				#endregion




				// ------------------------------------------------------------------------
				// Préparation cinquième tableau
				// ------------------------------------------------------------------------

				#region Tableau cinq

				List list3 = new List(0, ListType.TABLE4.ToString());
				list3.AddColumn(RoutageColumnType.ID.ToString());
				list3.AddColumn(RoutageColumnType.APPLICATIONS.ToString());

				foreach (IpdAppData x in m_routing.RoutingApps)
				{
					// One row per application byte, so a host with no applications adds no row;
					// each byte is cast to SocketStaticType, whose ToString gives the member name,
					// or the plain number for a value with no defined member.
					foreach (byte app in x.Applications)
					{
						list3.AddRow(m_routing.GetPcHostIdText(x.HostId), ((CIpRemoteCom.SocketStaticType)app).ToString());
					}
				}

				#endregion



				#region Ajoute les listes et les grilles aux objets de retour
		
				// Lists are added in the order table five, two, three, four, not in the order they
				// were built.
				_List.AddList(list3);

				_List.AddList(list);

				_List.AddList(list1);

				_List.AddList(list2);


				#endregion
			}
			catch (Exception exc)
			{
				Log.CLog.Log.AddException((int)m_LogType, exc);
			}
		}

		public string GetName()
		{
			// The name identifying this monitor is the ROUTING member name of ApplicationList.
			return MonitoringManager.ApplicationList.ROUTING.ToString();
		}

		#endregion



		#region Destructeur

		/// <summary>
		/// Déstructeur
		/// </summary>
		public void Close()
		{
			try
			{
				// Errors from unregistering are logged rather than thrown to the caller.
				MonitorManager.Instance.UnRegisterMe(this);
			}
			catch (Exception exc)
			{
				Log.CLog.Log.AddException((int)m_LogType, exc);
			}
		}

		#endregion
	}
}
