/*
 * Holds a ClonableList of IDASdtiNetworkData entries as a single data object.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASdtiNetworkDatas : IDADataObjectBase<IDASdtiNetworkDatas>
    {
        ClonableList<IDASdtiNetworkData> SdtiNetworkDataList { get; }
    }
}
