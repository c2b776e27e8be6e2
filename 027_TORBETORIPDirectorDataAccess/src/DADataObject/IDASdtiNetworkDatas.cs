#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.BusinessObject.Database;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASdtiNetworkDatas : IDADataObjectBase<IDASdtiNetworkDatas>
    {
        /// <summary>
        /// Collection of IDASdtiNetworkData entries held in a ClonableList.
        /// </summary>
        ClonableList<IDASdtiNetworkData> SdtiNetworkDataList { get; }
    }
}
