using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
	#region >> MachineIDApplicationID

	/// <summary>
	/// Link between a machine and an application
	/// </summary>
	[Serializable] internal class MachineIDApplicationID: IInfraMachineIDApplicationID
	{
        #region << properties >>

        /// <summary>
		/// Gets the machine ID.
		/// </summary>
		/// <value>The machine ID.</value>
		public uint MachineID { get; set; }

		/// <summary>
		/// Gets the application ID.
		/// </summary>
		/// <value>The application ID.</value>
        public InfraSocketStaticType ApplicationID { get; set; }
	
	
		#endregion
	}

	#endregion
}
