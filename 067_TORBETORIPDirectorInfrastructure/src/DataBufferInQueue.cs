using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Description résumée de DataBufferIn.
	/// </summary>
	[Serializable] internal class DataBufferInQueue : Queue<IInfraDataBufferIn> , IInfraDataBufferInQueue
	{
        private static readonly string m_LogType = "RemoteCom";
        #region << member >>

		/// <summary>
		/// Gestionnaire d'évènement sur un enqueue
		/// </summary>
		private IPEvent<IInfraDataBufferInQueue, IInfraEventData> eEventEnqueue = new IPEvent<IInfraDataBufferInQueue, IInfraEventData>(false);

		/// <summary>
		/// Occurs when [on data enqueue].
		/// </summary>
		public event IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler EventEnqueue
		{
			add{eEventEnqueue.eEvent += value;}
			remove{eEventEnqueue.eEvent -= value;}
		}

		#endregion

		#region << methodes >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferInQueue"/> class.
			/// </summary>
			public DataBufferInQueue()
			{}

			/// <summary>
			/// OverridesEnqueue
			/// </summary>
			/// <param name="obj"></param>
			public new void Enqueue(IInfraDataBufferIn obj)
			{
				try
				{
					// Only the insert is locked; the event is raised outside the lock so handlers
					// can dequeue without waiting on this queue.
					lock(this) {base.Enqueue(obj);}

					// The sender is the queue and the data is null; a handler that throws is
					// logged here and does not undo the enqueue.
					eEventEnqueue.RaiseEvent(this, null);
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
			}

			/// <summary>
			/// Déclaration d'une méthode compatible au modèle pour être déclencheur d'un verrou - Clear
			/// </summary>
			void IInfraDataBufferInQueue.Clear()
			{
				// These calls go to the base Queue under the same lock that Enqueue takes.
				lock(this) {Clear();}
			}

			/// <summary>
			/// Déclaration d'une méthode compatible au modèle pour être déclencheur d'un verrou - Dequeue
			/// </summary>
			/// <returns></returns>
			IInfraDataBufferIn IInfraDataBufferInQueue.Dequeue()
			{
				lock(this) {return Dequeue();}
			}

			#endregion

		#endregion
	}
}
