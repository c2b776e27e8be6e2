using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	#region >> EventData

	/// <summary>
	/// Custom Event data definition
	/// </summary>
	[Serializable] public class EventData : EventArgs , IInfraEventData
	{
		#region << member >>

		/// <summary>
		/// The commande
		/// </summary>
		private int m_Commande = -1;
		/// <summary>
		/// The parameters
		/// </summary>
		private object[] m_Parameters;

		#endregion

		#region << properties >>

		/// <summary>
		/// Gets the commande.
		/// </summary>
		/// <value>The commande.</value>
		public int Commande
		{
			// No range check: -1 is the default when the parameterless path is not used, and any
			// int is accepted.
			get{return m_Commande;}
			set{m_Commande = value;}
		}
		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public object[] Parameters
		{
			// Returns the stored array itself, so callers that change elements change this event's
			// data.
			get
			{
				return m_Parameters;
			}
			set
			{
				m_Parameters = value;
			}
		}

		#endregion

		#region << method >>

			#region << public >>

			/// <summary>
			/// Initializes a new instance of the <see cref="EventData"/> class.
			/// </summary>
			/// <param name="_commande">The _commande.</param>
			/// <param name="_parameters">The _parameters.</param>
			public EventData(int _commande, params object[] _parameters)
			{
				// A call with no trailing arguments stores an empty array, not null; only an
				// explicit null argument leaves Parameters null.
				m_Commande = _commande;
				m_Parameters = _parameters;
			}

			#endregion

		#endregion
	}

	#endregion
}
