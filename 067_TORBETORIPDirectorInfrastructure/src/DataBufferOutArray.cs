/*
 * Holds outgoing buffers in a list. Enqueue adds one under a lock on the instance and then raises
 * EventEnqueue. Dequeue, under the same lock, takes out a batch in which no two items compare
 * equal under CompareCDataBufferOut. Items left out as duplicates of a batch member stay in the
 * list for a later Dequeue, and failures in both methods are logged rather than thrown.
 */
using System;
using System.Collections;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Queue de IPD_DataBufferOut
	/// </summary>
	[Serializable] internal class DataBufferOutArray : ArrayList, IInfraDataBufferOutArray
	{
        private static readonly string m_LogType = "RemoteCom";
        #region << member >>

		/// <summary>
		/// Gestionnaire d'évènement sur un enqueue
		/// </summary>
		private IPEvent<IInfraDataBufferOutArray, IInfraEventData> eEventEnqueue = new IPEvent<IInfraDataBufferOutArray, IInfraEventData>(false);

		/// <summary>
		/// Occurs when [on data enqueue].
		/// </summary>
		public event IPEvent<IInfraDataBufferOutArray, IInfraEventData>.IPEventEventHandler EventEnqueue
		{
			add{eEventEnqueue.eEvent += value;}
			remove{eEventEnqueue.eEvent -= value;}
		}
		#endregion

		#region << methodes >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="DataBufferOutArray"/> class.
			/// </summary>
			public DataBufferOutArray()
			{
			}

			/// <summary>
			/// OverridesEnqueue
			/// </summary>
			/// <param name="obj"></param>
			public void Enqueue(object obj)
			{
				try
				{
					lock(this) {Add(obj);}

					// The event is raised after the lock is released, so handlers run without
					// holding it.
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
			public Object[] Dequeue()
			{
				Object[] oArray = null;
				ArrayList aFinalSDataBuffer = null;

				try
				{
					lock(this)
					{
						oArray = new Object[this.Count];
						this.CopyTo(oArray);

						aFinalSDataBuffer = new ArrayList();
						aFinalSDataBuffer.Clear();

						// Keeps the first item, then each later item the comparer finds unequal to
						// every kept one; for example A, B, A' with A' equal to A yields A and B
						// and leaves A' in the list.
						for(int index = 0; index < oArray.Length; index++)
						{
							if(aFinalSDataBuffer.Count == 0)
							{
								aFinalSDataBuffer.Add(oArray[index]);
								this.Remove(oArray[index]);
							}
							else
							{
								if(!ContainsEqual(aFinalSDataBuffer, (DataBufferOut)oArray[index], new CompareCDataBufferOut()))
								{
									aFinalSDataBuffer.Add(oArray[index]);
									this.Remove(oArray[index]);
								}
							}
						}
						
						oArray = new Object[aFinalSDataBuffer.Count];
						aFinalSDataBuffer.CopyTo(oArray);
					}
				}
				catch(Exception exc)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
				}
				
				// An empty list gives an empty array.
				return oArray;
			}

			private static bool ContainsEqual(ArrayList list, object item, IComparer comparer)
			{
				foreach(object o in list)
				{
					// A linear scan in which a comparer result of 0 counts as a match.
					if(comparer.Compare(o, item) == 0)
						return true;
				}
				return false;
			}

			#endregion

		#endregion
	}
}
