/*
 * Exposes a read-only pair: a ProtectIn value as an unsigned 64-bit number and a LimitIn TimeCode.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAProtectInLimitIn
    {
        ulong ProtectIn { get; }
        TimeCode LimitIn { get; }
    }
}
