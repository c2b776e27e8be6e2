using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	#region >> SocketDynamicConnectionStatus

	/// <summary>
	/// Status of a connection on a specific SocketDynamic
	/// </summary>
	[Serializable] internal class SocketDynamicConnectionStatus: IInfraSocketDynamicConnectionStatus
	{
		#region << properties >>

		/// <summary>
		/// Gets the id socket dynamic source.
		/// </summary>
		/// <value>The id socket dynamic source.</value>
		public int IdSocketDynamicSource { get; set; }

		/// <summary>
        /// Gets the type of the connection status.
		/// </summary>
        /// <value>The type of the connection status.</value>
        public InfraStatus ConnectionStatus { get; set; }

		#endregion
	}

	#endregion
}
