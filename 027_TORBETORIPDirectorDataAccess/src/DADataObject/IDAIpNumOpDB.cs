using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Operation numbering. NumOperation is a ushort, so it holds at most 65535.
    /// </summary>
    interface IDAIpNumOpDB : IDADataObjectBase<IDAIpNumOpDB>
    {
        /// <summary>
		/// Access property NumMachineClientIP
		/// </summary>
        DataPrimitif<uint> NumMachineClientIP { get;}

		/// <summary>
		/// Access property NumMachineSynchroDB
		/// </summary>
        DataPrimitif<uint> NumMachineSynchroDB { get;}

		/// <summary>
		/// Access property NumOperation
		/// </summary>
        DataPrimitif<ushort> NumOperation { get;}

		/// <summary>
		/// Access property TypeSocketStaticClientIP
		/// </summary>
        DataPrimitif<byte> TypeSocketStaticClientIP { get; }

        void InvalidateNumOp();

        /// <summary>
        /// Check this before relying on NumOperation, since InvalidateNumOp can mark it unusable.
        /// </summary>
        bool IsValidNumOp();
    }
}
