using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	[Serializable()]
	internal class InfoApplication : IInfraInfoApplication
	{
		#region private atributes

		private UInt32 m_IdMachine;
		private InfraSocketStaticType m_IdSocketStatic;
		private byte m_IdSocketDynamicSource;
		private byte m_IdSocketDynamicDestination;
		private InfraStatus m_Status;
		private bool m_ToBeNotified;
		private DateTime m_TimeStampLastStep;
		private DateTime m_TimeStampNextStep;
		private bool m_MustBeDelete;
		private bool m_InitializeByMe;
		private String m_Name;
		private String m_SerialNum;
		private byte m_NumUser;
		private byte m_PingTicket;
		private DateTime m_PingTimeSend;
		private DateTime m_PingTimeReceive;
		private bool m_PingWasReceived;
		private Int32 m_PingTime;
		private Int32 m_PingTimeMax;
		private int m_Counter;

		#endregion

		#region public atributes

		#region IInfraInfoApplication Members

		public System.UInt32 IdMachine
		{
			//Descripción: Obtiene o setea el identificador de la máquina asociado.
			get	{ return m_IdMachine;		}
			set	{ m_IdMachine = value;		}
		}
		public InfraSocketStaticType IdSocketStatic
		{
			//Descripción: Obtiene o setea el identificador de la socket estática.
			get	{ return m_IdSocketStatic;	}
			set	{ m_IdSocketStatic = value;	}
		}
		public byte IdSocketDynamicSource
		{
			//Descripción: Obtiene o setea el identificador de la socket dinámica (origen).//Nota: Se trata del puerto físico virtual de comunicación.
			get { return m_IdSocketDynamicSource;	}
			set { m_IdSocketDynamicSource = value;	}
		}
		internal byte IdSocketDynamicDestination
		{
			//Descripción: Obtiene o setea el identificador de la socket dinámica (destino).//Nota: Se trata del puerto físico virtual de comunicación.
			get { return m_IdSocketDynamicDestination;	}
			set { m_IdSocketDynamicDestination = value;	}
		}
		public InfraStatus Status
		{
			//Descripción: Obtiene o setea el estado de la aplicación.
			get	{ return m_Status;	}
			set	{ m_Status = value;	}
		}
		public bool ToBeNotified
		{
			//Descripción: Obtiene o setea el indicador de estado.//Nota: Se modifica cuando se debe notificar los cambios a las máquinas visualizadoras o realizar alguna tarea.
			get	{ return m_ToBeNotified;	}
			set	{ m_ToBeNotified = value;	}
		}
		public bool MustBeDelete
		{
			//Descripción: Obtiene o setea el indicador de alta/baja.//Nota: El indicador determina si la aplicación se puede eliminar de la lista de aplicaciones.
			get	{ return m_MustBeDelete;	}
			set	{ m_MustBeDelete = value;	}
		}
		public bool InitializeByMe
		{
			//Descripción: Obtiene o setea el indicador para saber que la aplicación se ha iniciado por solicitud del IPDirector.
			get	{ return m_InitializeByMe;	}
			set	{ m_InitializeByMe = value;	}
		}
		public System.DateTime TimeStampLastStep
		{
			//Descripción: Obtiene o setea la fecha del último cambio de estado.
			get	{ return m_TimeStampLastStep;	}
			set	{ m_TimeStampLastStep = value;	}
		}
		public System.DateTime TimeStampNextStep
		{
			//Descripción: Obtiene o setea la fecha de hasta cuando debe estar en un mismo estado como máximo.
			//Nota: Supera el máximo de tiempo establecido, no responde.
			get	{ return m_TimeStampNextStep;	}
			set	{ m_TimeStampNextStep = value;	}
		}
		public String Name
		{
			//Descripción: Obtiene o setea el nombre de la aplicación.
			get	{ return m_Name;	}
			set	{ m_Name = value;		}
		}
		public String SerialNum
		{
			//Descripción: Obtiene o setea el número de serie de la aplicación.
			get	{ return m_SerialNum;	}
			set	{ m_SerialNum = value;	}
		}
		public byte NumUser
		{
			//Descripción: Obtiene o setea el identificador único del operador.
			get	{ return m_NumUser;		}
			set	{ m_NumUser = value;	}
		}
		public byte PingTicket
		{
			//Descripción: Obtiene o setea el ticket de envío del ping.
			get	{ return m_PingTicket;		}
			set	{ m_PingTicket = value;		}
		}
		public DateTime PingTimeSend
		{
			//Descripción: Obtiene o setea la fecha del envío del ping.
			get	{ return m_PingTimeSend;	}
			set	{ m_PingTimeSend = value;	}
		}
		public DateTime PingTimeReceive
		{
			//Descripción: Obtiene o setea la fecha de recepción del ping.
			get	{ return m_PingTimeReceive;		}
			set	{ m_PingTimeReceive = value;	}
		}
		public bool PingWasReceived
		{
			//Descripción: Obtiene o setea el indicador de llevar recibida la respuesta.
			get	{ return m_PingWasReceived;		}
			set	{ m_PingWasReceived = value;	}
		}
		public Int32 PingTime
		{
			//Descripción: Obtiene o setea el valor del tiempo de ping.
			get	{ return m_PingTime;	}
			set	{ m_PingTime = value;	}
		}
		public Int32 PingTimeMax
		{
			//Descripción: Obtiene o setea el valor máximo de ping obtenido.
			get	{ return m_PingTimeMax;	}
			set	{ m_PingTimeMax = value;	}
		}
		public Int32 Counter
		{
			get	{ return m_Counter;	}
			set	{ m_Counter = value;	}
		}
		/// <summary>
		/// Both version properties are part of the interface; the comment beside them ties the
		/// class to public visibility.
		/// </summary>
		public IInfraVersion VersionIpdp {	get;	set;	}	// Esta no es serializable, sino el resto de la Clase InfoApplication debe ser public
		public IInfraVersion VersionApplication {	get;	set;	}	// Esta no es serializable, sino el resto de la Clase InfoApplication debe ser public

		#endregion

		#endregion

		#region constructor

		public InfoApplication(System.UInt32 IdMachine, InfraSocketStaticType IdSocketStatic)
		{
			//Descripción: Constructor de la clase.
			//Nota: Inicializa los atributos a partir de la máquina y puerto estático pasados como parámetro.
			m_IdMachine = IdMachine;
			m_IdSocketStatic = IdSocketStatic;
			m_IdSocketDynamicSource = 0;
			m_IdSocketDynamicDestination = 0;
			// Set only by this constructor; the one built from a dynamic socket leaves it at zero.
			m_Counter = -1;//Se inicia a -1 para que cuando tenga la aplicación 255.255.255.255.255.0 sea distinto el JOB ID y por tanto cada vez que conecte lo acepte.

			m_Status = InfraStatus.NoResponding;
			m_ToBeNotified = false;
			// Both timestamps start at now, so the deadline for the next step has already passed
			// when the entry is created.
			m_TimeStampLastStep = DateTime.Now;
			m_TimeStampNextStep = DateTime.Now;
			m_MustBeDelete = false;
			m_InitializeByMe = false;
			m_Name = "";
			m_SerialNum = "";
			m_NumUser = 0;
			m_PingTicket = 0;
			m_PingTimeSend = DateTime.Now;
			m_PingTimeReceive = DateTime.Now;
			// Starts as received, so the first ping round does not count as a missing reply.
			m_PingWasReceived = true;
			// -1 means no ping time has been measured yet; the same applies to the maximum below.
			m_PingTime = -1;
			m_PingTimeMax = -1;
		}
		/// <summary>
		/// Used when only the dynamic source socket is known; the machine and the static socket
		/// stay 0 (unknown) until they are filled in later. The ping fields keep their type
		/// defaults.
		/// </summary>
		public InfoApplication(byte IdSocketDynamicSource)
		{
			//Descripción: Constructor de la clase.
			//Nota: Inicializa los atributos a partir del dinámico pasado como parámetro.
			m_IdMachine = 0;
			// Zero is kept as the marker for a static socket that is not yet known.
			m_IdSocketStatic = 0;//0 No conocido.
			m_IdSocketDynamicSource = IdSocketDynamicSource;
			m_IdSocketDynamicDestination = 0;

			m_Status = InfraStatus.NoResponding;
			m_ToBeNotified = false;
			m_TimeStampLastStep = DateTime.Now;
			m_TimeStampNextStep = DateTime.Now;
			m_MustBeDelete = false;
			m_InitializeByMe = false;
			m_Name = "";
			m_SerialNum = "";
			m_NumUser = 0;
		}

		#endregion
	}
	/// <summary>
	/// Every failure inside these methods is logged under the RemoteCom type and swallowed, so
	/// callers never see exceptions from them.
	/// </summary>
	[Serializable()]
	internal class InfoApplicationList : IInfraInfoApplicationList
	{
		#region private members

		private System.Collections.ArrayList  m_internalList;
		private static readonly string						m_LogType = "RemoteCom";

		#endregion

		#region constructor

		public InfoApplicationList()
		{
			m_internalList = new System.Collections.ArrayList();
		}

		#endregion

		#region public methods

		#region IInfraInfoApplicationList Members

		/// <summary>
		/// The list must already be sorted with the same comparer, or the result has no meaning. A
		/// miss gives the bitwise complement of the insertion point, which is also negative, so -1
		/// can mean either a miss or a logged exception.
		/// </summary>
		public int BinarySearch(IInfraInfoApplication value, System.Collections.IComparer comparer)
		{
			// Stays -1 when the search throws; the exception is logged and not passed on.
			int iRet = -1;
			try	{ iRet = m_internalList.BinarySearch(value, comparer);	}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
			return iRet;
		}
		/// <summary>
		/// Returns the index of the new element, or -1 if adding failed and the exception was
		/// logged.
		/// </summary>
		public int Add(IInfraInfoApplication value)
		{
			int iRet = -1;

			try
			{
				lock(this)
				{
					iRet = m_internalList.Add(value);
				}
			}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
			return iRet;
		}
		public void Insert(int index, IInfraInfoApplication value)
		{
			try	{	m_internalList.Insert(index, value);	}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);		}
		}
		public void Remove(IInfraInfoApplication obj)
		{
			try	{	m_internalList.Remove(obj);	}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		public void RemoveAt(int index)
		{
			try	{	m_internalList.RemoveAt(index);	}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		public void Clear()
		{
			try	{	m_internalList.Clear();	}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		/// <summary>
		/// Marks every application of the given machine; entries for other machines keep their
		/// flag.
		/// </summary>
		public void SetMustBeDelete(uint idMachine)
		{
			try
			{
				lock(this)
				{
					for (int i = 0; i < m_internalList.Count; i++)
					{
						// The cast assumes every element is an InfoApplication; any other element
						// throws, is logged, and stops the loop at that point.
						if (((InfoApplication)m_internalList[i]).IdMachine == idMachine)
						{
							((InfoApplication)m_internalList[i]).MustBeDelete = true;
						}
					}
				}
			}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		/// <summary>
		/// Undoes the mark, but only for the given machine, for example when it answers again.
		/// </summary>
		public void SetDontBeDelete(uint idMachine)
		{
			int i;
			try
			{
				lock(this)
				{
					for (i = 0; i < m_internalList.Count; i++)
					{
						if (((InfoApplication)m_internalList[i]).IdMachine == idMachine)
						{
							((InfoApplication)m_internalList[i]).MustBeDelete = false;
						}
					}
				}
			}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		/// <summary>
		/// Marks every entry in the list, whatever its machine.
		/// </summary>
		public void SetMustBeDelete()
		{
			int i;
			try
			{
				lock(this)
				{
					for (i = 0; i < m_internalList.Count; i++)
					{
						((InfoApplication)m_internalList[i]).MustBeDelete = true;
					}
				}
			}
			catch (Exception ex){	InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);	}
		}
		public int Count
		{
			get	{	return m_internalList.Count;	}
		}
		/// <summary>
		/// Wraps the untyped enumerator so that callers get IInfraInfoApplication items. Changing
		/// the list while enumerating still invalidates it.
		/// </summary>
		public System.Collections.Generic.IEnumerator<IInfraInfoApplication> GetEnumerator()
		{
			return new global::InfraRemoteCom.InfoApplicationEnumerator(m_internalList.GetEnumerator());			
		}
		/// <summary>
		/// The casting getter throws if the slot holds anything that is not an
		/// IInfraInfoApplication; the setter does not check the type.
		/// </summary>
		public IInfraInfoApplication this[int index]
		{
			get	{ return (IInfraInfoApplication)m_internalList[index];	}
			set	{ m_internalList[index] = value;						}
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// Sorts outgoing buffers so that those for the same machine and application end up next to
	/// each other.
	/// </summary>
	[Serializable()]
	internal class CompareCDataBufferOut : System.Collections.IComparer
	{
		public int Compare(object o1, object o2) 
		{
			TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferOut CDBufferOut1 = (TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferOut)o1; 
			TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferOut CDBufferOut2 = (TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.IInfraDataBufferOut)o2;
   
			// Orders by machine first and only then by application, so every buffer for one
			// machine sits together; for example (machine 2, app 9) sorts before (machine 3, app
			// 1).
			if(CDBufferOut1.MachineID<CDBufferOut2.MachineID) return(-1);
   
			if(CDBufferOut1.MachineID==CDBufferOut2.MachineID)
			{
				// The application ids are compared as bytes, so the order follows their numeric
				// byte value.
				if((byte)CDBufferOut1.ApplicationID<(byte)CDBufferOut2.ApplicationID) return(-1);
     
				// Zero is returned only when both the machine and the application match.
				if(CDBufferOut1.ApplicationID==CDBufferOut2.ApplicationID) return(0);

				return(1);     
			}
			// Reached when the first machine id is the greater one, so the first buffer sorts
			// after the second.
			return(1);
		}//Compare  
	}
}
