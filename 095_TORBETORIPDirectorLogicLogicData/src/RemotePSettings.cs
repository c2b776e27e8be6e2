/*
 * Logic-side copy of remote settings, kept as eleven DataPrimitif wrappers that mirror
 * IDARemotePSettings field for field. The parameterless constructor creates the wrappers. The
 * converting constructor runs it first and then calls From, which copies values into those
 * wrappers. To goes the other way, filling a new data-access object from DAFactory. Every step
 * logs exceptions under m_LogType instead of throwing them.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
	using System.Windows.Forms;

	using TORBETOR.IPDirector.DataAccess;
	using TORBETOR.IPDirector.DataAccess.DADataObject;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	internal class RemotePSettings : ILogicInternalRemotePSettings
	{
		#region Constructor
		public RemotePSettings()
		{
			try
			{
				// Every wrapper must exist before From or To runs, because both copy into existing
				// instances rather than replacing them.
				this.ChannelId = new DataPrimitif<byte>();
				this.ChannelNum = new DataPrimitif<int>();
				this.ChannelSN = new DataPrimitif<int>();
				this.ComPort = new DataPrimitif<string>();
				this.Cue = new DataPrimitif<string>();
				this.MachineGuid = new DataPrimitif<System.Guid>();
				this.Num = new DataPrimitif<byte>();
				this.Nxt = new DataPrimitif<string>();
				this.Pau = new DataPrimitif<string>();
				this.Ply = new DataPrimitif<string>();
				this.Prv = new DataPrimitif<string>();
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}

		/// <summary>
		/// this() runs first, so From always finds the wrappers it copies into.
		/// </summary>
		public RemotePSettings(IDARemotePSettings _settings)
			: this()
		{
			try
			{
				this.From(_settings);
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}
		#endregion

		#region Methods
		#region IConvertible<IDARemotePSettings> Members

		public void From(IDARemotePSettings _obj)
		{
			try
			{
				// A null source leaves all current values in place.
				if (_obj != null)
				{
					this.ChannelId.CopyFrom(_obj.ChannelId);
					this.ChannelNum.CopyFrom(_obj.ChannelNum);
					this.ChannelSN.CopyFrom(_obj.ChannelSN);
					this.ComPort.CopyFrom(_obj.ComPort);
					this.Cue.CopyFrom(_obj.Cue);
					this.MachineGuid.CopyFrom(_obj.MachineGuid);
					this.Num.CopyFrom(_obj.Num);
					this.Nxt.CopyFrom(_obj.Nxt);
					this.Pau.CopyFrom(_obj.Pau);
					this.Ply.CopyFrom(_obj.Ply);
					this.Prv.CopyFrom(_obj.Prv);
				}
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}

		public IDARemotePSettings To()
		{
			// Starts as null so that, if the factory call throws, the caller gets null instead of
			// an exception. A failure after creation returns a partly filled object.
			IDARemotePSettings ret = null;

			try
			{
				ret = DAFactory.Instance.CreateIDARemotePSettings(this.m_LogType);
				ret.ChannelId.CopyFrom(this.ChannelId);
				ret.ChannelNum.CopyFrom(this.ChannelNum);
				ret.ChannelSN.CopyFrom(this.ChannelSN);
				ret.ComPort.CopyFrom(this.ComPort);
				ret.Cue.CopyFrom(this.Cue);
				ret.MachineGuid.CopyFrom(this.MachineGuid);
				ret.Num.CopyFrom(this.Num);
				ret.Nxt.CopyFrom(this.Nxt);
				ret.Pau.CopyFrom(this.Pau);
				ret.Ply.CopyFrom(this.Ply);
				ret.Prv.CopyFrom(this.Prv);
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return ret;
		}
		#endregion
		#endregion

		#region Properties
		#region ILogicRemotePSettings Members

		/// <summary>
		/// The setters are private, so only the constructor assigns the wrappers. Outside code
		/// changes values through the wrapper instances.
		/// </summary>
		public DataPrimitif<System.Byte> ChannelId
		{
			get;
			private set;
		}

		public DataPrimitif<int> ChannelNum
		{
			get;
			private set;
		}

		public DataPrimitif<int> ChannelSN
		{
			get;
			private set;
		}

		public DataPrimitif<string> ComPort
		{
			get;
			private set;
		}

		public DataPrimitif<string> Cue
		{
			get;
			private set;
		}

		public DataPrimitif<System.Guid> MachineGuid
		{
			get;
			private set;
		}

		public DataPrimitif<System.Byte> Num
		{
			get;
			private set;
		}

		public DataPrimitif<string> Nxt
		{
			get;
			private set;
		}

		public DataPrimitif<string> Pau
		{
			get;
			private set;
		}

		public DataPrimitif<string> Ply
		{
			get;
			private set;
		}

		public DataPrimitif<string> Prv
		{
			get;
			private set;
		}
		#endregion
		#endregion

		#region Attributes
		protected string m_LogType = "LogicData";
		#endregion
	}

}
