/*
 * Declares an internal settings interface that re-exposes IsInitialized as settable.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDAPrivateSettingDBBase : IDASettingDBBase
    {
        /// <summary>
        /// The new modifier hides any inherited member of this name, and through this interface the
        /// property can only be set.
        /// </summary>
        new bool IsInitialized
        {
            set;
        }
    }
}
