/*
 * Wraps a recorder's audio output levels as an array of IDAAudioOutputLevels entries, each held in
 * a DataObject.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDARecorderAudioOutputLevels : IDADataObjectBase<IDARecorderAudioOutputLevels>
    {
        DataObject<IDAAudioOutputLevels>[] RecorderAudioOutputLevelList { get; }
    }
}
