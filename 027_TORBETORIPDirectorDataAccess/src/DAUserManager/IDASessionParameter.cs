/*
 * Declares a store of values keyed by session tag type, with adding, lookup by tag and clearing of
 * all entries.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDASessionParameter
    {
        void Add(CIPRemoteConstants.SessionTagType _SessionTagType, object _Value);
        void ClearAll();
        object Get(CIPRemoteConstants.SessionTagType _SessionTagType);
    }
}
