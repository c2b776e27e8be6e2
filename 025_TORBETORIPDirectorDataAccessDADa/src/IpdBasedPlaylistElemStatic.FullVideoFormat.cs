/*
 * Reads the VideoFormat byte of one AssetItem row through a short-lived remote database connection
 * and returns it with a status, also giving the low three bits as the simple format. A nonzero
 * serial number selects that serial's LsmID 0 item, while zero selects an online train item
 * instead. An exception is logged and leaves NOT_OK with a zero value.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class IpdBasedPlaylistElemStatic
    {
        /// <summary>
        /// The whole stored VideoFormat byte of the server's first asset item (LsmID 0), or of an
        /// online train item when the serial number is 0; the simple format is its low three bits,
        /// as GetFirstVideoFormatInDB returns it.
        /// </summary>
        public ReturnCodeGeneric<byte> GetFullVideoFormatInDB(uint _lsmSerialNum, out CIPRemoteConstants.LSM_Video _simpleVideoFormat)
        {
            ReturnCodeGeneric<byte> resultGeneric = new ReturnCodeGeneric<byte>(ReturnCode.NOT_OK, 0);
            // The out value is set first, so any failure path leaves it as LSM_VIDEO_NULL.
            _simpleVideoFormat = CIPRemoteConstants.LSM_Video.LSM_VIDEO_NULL;
            IInfraRemoteDb ipRemoteDb = null;
            object videoFormat = null;
            try
            {
                ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetFullVideoFormatInDB", m_LogType);
                if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    ReturnCode rc = _lsmSerialNum > 0
                        ? ipRemoteDb.Scalar(ref videoFormat, "Select VideoFormat from AssetItem where LsmSerialNum = @1 and LsmID = 0", _lsmSerialNum)
                        : ipRemoteDb.Scalar(ref videoFormat, "Select VideoFormat from AssetItem where (IsTrain = 1) AND Online =@1", (byte)CIPRemoteConstants.OnlineStatus.IS_ONLINE);
                    // A NULL column or a value that is not a byte makes the cast to byte? give
                    // null, so the result stays NOT_OK.
                    if (rc == ReturnCode.OK && videoFormat as byte? != null)
                    {
                        resultGeneric.ReturnValue = (byte)videoFormat;
                        resultGeneric.ReturnCode = ReturnCode.OK;
                        // Masking with 7 keeps bits 0 to 2. For example, a stored 11 gives a
                        // simple format of 3, while 11 is still returned as the full value.
                        _simpleVideoFormat = (CIPRemoteConstants.LSM_Video)((byte)videoFormat & 7);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // The connection is destroyed even when the query throws. The null check covers a
                // factory call that throws before the connection is assigned.
                if (ipRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                }
            }
            return resultGeneric;
        }
    }
}
