/*
 * Exposes a recorder's serial number, number and user name as read-only wrappers. Two methods
 * return its camera and a channel name for a given user number and XT name.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARecorder : IDADataObjectBase<IDARecorder>
    {
        string GetCamera();
        string GetChannelName(int _numuser, string _XTName);
        DataPrimitif<int> LsmSerialNum {get; }
        DataPrimitif<byte> Num {get; }
        DataPrimitif<string> UserName {get; }
    }
}
