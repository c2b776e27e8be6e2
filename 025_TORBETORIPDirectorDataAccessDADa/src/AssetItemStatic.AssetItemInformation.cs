using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class AssetItemStatic
    {
        /// <summary>
        /// Where the operation on the asset item was asked from, read from its OperationAskedFrom
        /// column. The table holds no source item for the clip, so _ClipSourceItemID stays -1, and
        /// an item that cannot be read gives APPLICATION.
        /// </summary>
        public void GetAssetItemInformation(int _AssetItemID, out CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, out int _ClipSourceItemID)
        {
            _OperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            _ClipSourceItemID = -1;
            IInfraRemoteDb ipRemoteDb = null;
            object operationAskedFrom = null;
            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAssetItemInformation", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED
                    && ipRemoteDb.Scalar(ref operationAskedFrom, "SELECT OperationAskedFrom FROM AssetItem WHERE ID = @1", _AssetItemID) == ReturnCode.OK
                    && operationAskedFrom as byte? != null)
                {
                    _OperationAskedFrom = (CIPRemoteConstants.OperationAskedFrom)(byte)operationAskedFrom;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (ipRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                }
            }
        }
    }
}
