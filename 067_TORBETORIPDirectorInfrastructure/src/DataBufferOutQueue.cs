using System;
using System.Collections;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Queue de IPD_DataBufferOut
	/// </summary>
	[Serializable] internal class DataBufferOutQueue : Queue, IInfraDataBufferOutQueue
	{
        private static readonly string m_LogType = "RemoteCom";
        #region << member >>

		/// <summary>
		/// Gestionnaire d'évènement sur un enqueue
		/// </summary>
		private IPEvent<IInfraDataBufferOutQueue, IInfraEventData> eEventEnqueue = new IPEvent<IInfraDataBufferOutQueue, IInfraEventData>(false);

		/// <summary>
		/// Occurs when [on data enqueue].
		/// </summary>
		public event IPEvent<IInfraDataBufferOutQueue, IInfraEventData>.IPEventEventHandler EventEnqueue
		{
			add{eEventEnqueue.eEvent += value;}
			remove{eEventEnqueue.eEvent -= value;}
		}
		#endregion

		#region << methodes >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferOutQueue"/> class.
			/// </summary>
			public DataBufferOutQueue()
			{
			}

			/// <summary>
			/// OverridesEnqueue
			/// </summary>
			/// <param name="obj"></param>
			public override void Enqueue(object obj)
			{
				try
				{
					// Locking on the instance is shared with Dequeue below; outside code that
					// locks the same object also blocks both.
					lock(this) {base.Enqueue(obj);}

					eEventEnqueue.RaiseEvent(this, null);
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			/// <summary>
			/// Retourne un Dequeue sans possibilité de déclencher un autre Thread
			/// </summary>
			/// <returns>Dequeue</returns>
			public override object Dequeue()
			{
				Object obj = null;

				try
				{
					lock(this)
					{
						// On an empty queue the base throws, which is logged, and null is
						// returned, so callers must check for null.
						obj = base.Dequeue();
					}
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
				
				return obj;
			}
			#endregion

		#endregion
	}
}
