using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DAFactory;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraPublic;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.DataAccess.DADataBase;
using TORBETOR.IPDirector.DataAccess.DADataBase.SQLite;
using TORBETOR.IPDirector.DataAccess.DADataBase.SQLServer;
using TORBETOR.IPDirector.DataAccess.DAFactoryInternal;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryDataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Internal view of the setting store that lets data-access code mark it as initialized, a
    /// right the inherited interface does not grant.
    /// </summary>
    internal interface IDAPrivateSettingDBBase : IDASettingDBBase
    {
        /// <summary>
        /// Declared with new to hide the base IsInitialized, so callers holding this interface can
        /// only set the flag.
        /// </summary>
        new bool IsInitialized
        {
            set;
        }
    }
}
