/*
 * Declares broadcasts about user-field columns, combos, values and profiles, sent without a target
 * machine or application. Column notices pass both the field ID and its name, and profile notices
 * pass only the profile ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal interface ILogicIpClientMetadataNotify
    {
        ReturnCode BroadCastColumnAdded(int _UFID, string _UFFieldName);
        ReturnCode BroadCastColumnRemoved(int _UFID, string _UFFieldName);
        ReturnCode BroadCastColumnAltered(int _UFID, string _UFFieldName);
        ReturnCode BroadCastComboUpdated(int _UFID, int _ProfileID);
        ReturnCode BroadCastValuesUpdated(CIPRemoteConstants.ProfileType _Type, int _ObjectID);
        ReturnCode BroadCastUFAddedToProfile(int _ProfileID);
        ReturnCode BroadCastProfileAdded(int _ProfileID);
        ReturnCode BroadCastProfileDeleted(int _ProfileID);
    }
}
