using System.IO.Ports;
namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
	class RemoteConfig : ILogicRemoteConfig
	{
		/// <summary>
		/// port utilisé par la télécommande
		/// </summary>
		public string ComPort { get; set; }

		/// <summary>
		/// Nom de la télécommande
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Type de télécommande
		/// </summary>
		public string Type { get; set; }

		/// <summary>
		/// numéro de la télécommande sur le poste
		/// </summary>
		public int Num { get; set; }

		/// <summary>
		/// nombre de canaux
		/// </summary>
		public int NbChannels { get; set; }

		/// <summary>
		/// Data bits
		/// </summary>
		public string DataBits { get; set; }

		/// <summary>
		/// Stop bits
		/// </summary>
		public string StopBits { get; set; }

		/// <summary>
		/// Parity
		/// </summary>
		public string Parity { get; set; }

		/// <summary>
		/// Baud Rate
		/// </summary>
		public string BaudRate { get; set; }

		/// <summary>
		/// constructeur par défaut
		/// </summary>
		public RemoteConfig()
		{
			// Defaults give a four-channel remote on 38400 baud, 8 data bits, odd parity, one stop
			// bit; the port stays empty until set.
			ComPort = "";
			Name = "";
			Type = "";
			Num = 0;
			NbChannels = 4;
			DataBits = "8";
			// Stop bits and parity are stored as enum names ("One", "Odd"), so they can be parsed
			// back with Enum.Parse.
			StopBits = System.IO.Ports.StopBits.One.ToString();
			Parity = System.IO.Ports.Parity.Odd.ToString();
			BaudRate = "38400";
		}

		/// <summary>
		/// teste l'égalité entre 2 objets de type pour pouvoir faire a.Equals (b)
		/// </summary>
		/// <param name="obj">l'objet à tester</param>
		/// <returns>vrai si a.Equals (b), faux sinon</returns>
		public override bool Equals (object obj)
		{
			RemoteConfig rt;
			if (obj is RemoteConfig)
			{
				rt = (RemoteConfig) obj;
				// Every field is compared, including Name and Num, so two remotes with the same
				// serial settings but different names are not equal.
				if (rt.ComPort == ComPort &&
					 rt.Name == Name &&
					 rt.Type == Type &&
					 rt.Num == Num &&
					 rt.NbChannels == NbChannels &&
					 rt.BaudRate == BaudRate &&
					 rt.DataBits == DataBits &&
					 rt.StopBits == StopBits &&
					 rt.Parity == Parity)
					return true;
				else
					return false;
			}
			else
				return base.Equals (obj);
		}

		/// <summary>
		/// duplique un objet
		/// </summary>
		/// <returns>l'objet dupliqué</returns>
		public ILogicRemoteConfig Clone()
		{
			// The copy is built through the factory so it gets the same concrete type as this
			// protocol; all nine fields are copied.
			ILogicRemoteConfig lrt = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicRemoteConfig( "LogicRemoteProtocol" );
			lrt.ComPort = ComPort;
			lrt.Name = Name;
			lrt.Type = Type;
			lrt.Num = Num;
			lrt.NbChannels = NbChannels;
			lrt.DataBits = DataBits;
			lrt.StopBits = StopBits;
			lrt.Parity = Parity;
			lrt.BaudRate = BaudRate;
			return lrt;
		}

	}
}
