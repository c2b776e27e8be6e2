/*
 * Declares broadcasts about edits, each naming the edit by both an int ID and a Guid. Create and
 * update carry the name, var ID and description. The loaded and dirty events carry a single bool
 * state instead.
 */
using System;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientEditNotify

    interface ILogicIpClientEditNotify
    {
        ReturnCode BroadCastEditCreated(int _id, Guid _guid, string _name, string _varID, string _description);
        ReturnCode BroadCastEditUpdated(int _id, Guid _guid, string _name, string _varID, string _description);
        ReturnCode BroadCastEditDeleted(int _id, Guid _guid);
        ReturnCode BroadCastEditLoaded(int _id, Guid _guid, bool _loaded);
        ReturnCode BroadCastEditIsDirty(int _id, Guid _guid, bool _isDirty);
    }

    #endregion
}
