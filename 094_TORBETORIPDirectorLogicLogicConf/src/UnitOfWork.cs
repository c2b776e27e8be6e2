namespace TORBETOR.IPDirector.Logic.LogicConfiguration
{
	/// <summary>
	/// Unit of work for the Configurations.
	/// </summary>
	public class UnitOfWork : Advise.Authentication.UnitOfWork<TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService.XsquareProxyServiceClient, TORBETOR.IPDirector.Logic.LogicConfiguration.XsquareProxyService.IXsquareProxyService>
	{
		#region Construction
			/// <summary>
		/// Default constructor
		/// </summary>
		public UnitOfWork() : base() { }

		/// <summary>
		/// Validate a token and create a session for user
		/// </summary>
		/// <param name="token">Currently used token</param>
		public UnitOfWork(string token) : base(token) { }

		/// <summary>
		/// Use for advise mode
		/// </summary>
		/// <param name="token"></param>
		/// <param name="binding"></param>
		/// <param name="addr"></param>
		public UnitOfWork(string token, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress addr) : base (token, binding, addr) { }
		#endregion
	}
}
