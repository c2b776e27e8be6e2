/*
 * Access-rights entries for one storage, held in a dictionary keyed by int. StorageID is
 * read-only.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal interface ILogicNearLineAccessRights
    {
        Dictionary<int, ILogicNearLineAccessRightsEntry> Entries { get; set; }
        int StorageID { get; }
        string ToString();
    }
}
