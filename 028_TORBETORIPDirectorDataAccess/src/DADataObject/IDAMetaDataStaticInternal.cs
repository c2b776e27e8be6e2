/*
 * Adds two assembly-internal members to the metadata static interface: one maps a profile type to
 * a foreign-key name, and one takes a profile type, a user ID and a profile ID and returns a
 * ReturnCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMetaDataStaticInternal
        : IDAMetaDataStatic
    {
        /// <summary>
        /// get name for given type 
        /// </summary>
        /// <param name="_type">type</param>
        /// <returns>name</returns>
        string GetFKName(CIPRemoteConstants.ProfileType _type);
        ReturnCode SetUserSessionMeteaProfileID(CIPRemoteConstants.ProfileType _Type, int _UserID, int _profileID);
    }
}
