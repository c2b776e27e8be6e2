/*
 * Holds an immutable pair of a ProtectIn value and a LimitIn TimeCode behind IDAProtectInLimitIn.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class ProtectInLimitIn : IDAProtectInLimitIn
	{
		/// <summary>
		/// Protected setter: after construction, only this class or a subclass can change the
		/// value.
		/// </summary>
		public UInt64 ProtectIn { get; protected set; }

		public TimeCode LimitIn { get; protected set; }

		public ProtectInLimitIn(UInt64 _protectIn, TimeCode _limitIn)
		{
			ProtectIn = _protectIn;
			LimitIn = _limitIn;
		}
	}
}
