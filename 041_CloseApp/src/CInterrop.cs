using System;
using RemotingManager;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace CloseApp
{
	/// <summary>
	/// Summary description for CInterrop.
	/// </summary>
	public class CInterrop
	{

		/// <summary>
		/// Shared instance used by callers; the constructor stays public, so further instances can
		/// still be made.
		/// </summary>
		public static CInterrop Interrop = new CInterrop();
		private bool m_channelalreadyRegistered=false;
		public CInterrop()
		{
		}

		/// <summary>
		/// The channel is secured unless the application setting EnableRemotingSecurity says false, the
		/// setting the Remote Installer, the peer that closes the application, opens its channel with.
		/// </summary>
		private static bool EnableRemotingSecurity
		{
			get
			{
				bool l_Secure;
				return !bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["EnableRemotingSecurity"], out l_Secure) || l_Secure;
			}
		}

		public void Init()
		{
			try
			{
				// Only the type of this instance matters: remoting builds a fresh CCloseApp for
				// every call.
				ICloseApp myObject = new CCloseApp();
				NetConfiguration.CNetConfiguration cNetConf = new NetConfiguration.CNetConfiguration();
				RegisterObject(myObject,cNetConf.IpDirctorCloseAppPort,"CloseApp");
			}
			catch(Exception e)
			{
				// Registration fails when the port is already taken, so the error key reports it
				// as used.
				ErrorManager.CErrorManager.ErrorManager.AddError(null,"GENERAL_ERROR_CLOSINGPORTUSED",e.Message);
			}
		}

		/// <summary>
		/// Enregistre un obet à l'aide du remoting
		/// </summary>
		/// <param name="_RemoteObject">Objet à enregistrer</param>
		/// <param name="_Port">Le port d'écoute</param>
		/// <param name="_objectName">Le nom pour le retrouver</param>
		public void RegisterObject(ICloseApp _RemoteObject,int _Port,string _objectName)
		{
			//On crée un canal tcp, à l'écoute uniquement sur l'interface locale
			IDictionary props = new Hashtable();
			props["port"] = _Port;
			props["bindTo"] = "127.0.0.1";
			TcpChannel channel = new TcpChannel(props, null, null);
			//On enregistre le canal
			ChannelServices.RegisterChannel(channel,EnableRemotingSecurity);
			//on enregistre l'objet à distance
			RemotingConfiguration.RegisterWellKnownServiceType(_RemoteObject.GetType(),_objectName,WellKnownObjectMode.SingleCall);
		}

		/// <summary>
		/// Retrouver un objet via le remoting de part ce nom et son port
		/// </summary>
		/// <param name="_Port">Port de l'objet à remoter</param>
		/// <param name="_objectName">Nom de l'objet à remoter</param>
		public ICloseApp GetObject(int _Port,string _objectName)
		{
			// A process may register a given channel only once, so repeated lookups reuse the
			// first client channel.
			if( m_channelalreadyRegistered==false )
			{
				//On crée un canal tc
				TcpChannel channel = new TcpChannel();
				//On enregistre le canal
				ChannelServices.RegisterChannel(channel,EnableRemotingSecurity);
				m_channelalreadyRegistered = true;
			}
			// The returned proxy does not connect here; a refused connection surfaces on the first
			// CloseApp call.
			return (ICloseApp)Activator.GetObject(typeof(ICloseApp),"tcp://localhost:" + _Port + "/" + _objectName);
		}

	} //end class CInterrop
}
