/*
 * Groups an LSM identifier with its clip protected status, a name and an integer category, all of
 * them readable and writable.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIDLsmExProtectedStatusNameCategory
    {
        IDAIDLSMEx IDLsmEx { get; set; }
        CIPRemoteConstants.LsmClipProtectedStatus ProtectedStatus { get; set; }
        string Name { get; set; }
        int Category { get; set; }
    }
}
