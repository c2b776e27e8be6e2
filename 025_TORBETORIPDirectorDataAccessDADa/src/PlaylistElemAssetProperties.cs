/*
 * Property bag for an asset referenced by a playlist element: a clip name, ProtectIn/Out and
 * BorneIn/Out values, the LSM serial and keys, video and fill-key bytes, several in/out time code
 * pairs and identifiers. The four DataPrimitif<UInt32> values are built by the constructor and
 * have private setters, so callers cannot replace them. Every other property is a plain
 * auto-property left at its language default until a caller fills it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal class PlaylistElemAssetProperties : IDAPlaylistElemAssetProperties
    {
        /// <summary>
        /// Tag passed to the log when the constructor fails. It is a protected, writable field, so
        /// subclasses can reuse it or assign another value.
        /// </summary>
        protected string m_LogType = "DADataObject";

       #region public properties
        #region ClipName
        public string ClipName { get; set; }
        #endregion

        #region ProtectIn
        /// <summary>
        /// Private setter: only the constructor assigns this, so it is non-null unless construction
        /// failed before reaching it.
        /// </summary>
        public DataPrimitif<UInt32> ProtectIn { get; private set; }
        #endregion

        #region ProtectOut
        public DataPrimitif<UInt32> ProtectOut { get; private set; }
        #endregion

        #region LsmSerialNum
        public UInt32 LsmSerialNum { get; set; }
        #endregion

        #region AssetItemDisplayLsmKey
        public string AssetItemDisplayLsmKey { get; set; }
        #endregion

        #region AssetItemCamera
        public string AssetItemCamera { get; set; }
        #endregion

        #region VideoFormat
        public byte VideoFormat { get; set; }
        #endregion

        #region AssetID
        public int AssetID { get; set; }
        #endregion

        #region FillKeyType
        public byte FillKeyType { get; set; }
        #endregion

        #region PrimaryType
        public byte PrimaryType { get; set; }
        #endregion

        #region AssetItemIsTrain
        public bool AssetItemIsTrain { get; set; }
        #endregion

        #region LimitInLTC
        /// <summary>
        /// Limits come in LTC, USR and Primary pairs; none is initialized, so each starts at the
        /// TimeCode default.
        /// </summary>
        public TimeCode LimitInLTC { get; set; }
        #endregion

        #region LimitOutLTC
        public TimeCode LimitOutLTC { get; set; }
        #endregion

        #region LimitInUSR
        public TimeCode LimitInUSR { get; set; }
        #endregion

        #region LimitOutUsr
        public TimeCode LimitOutUsr { get; set; }
        #endregion

        #region LimitInPrimary
        public TimeCode LimitInPrimary { get; set; }
        #endregion

        #region LimitOutPrimary
        public TimeCode LimitOutPrimary { get; set; }
        #endregion

        #region AssetItemLsmID
        public int AssetItemLsmID { get; set; }
        #endregion

        #region AssetItemMode
        public byte AssetItemMode { get; set; }
        #endregion

        #region AssetItemCameraName
        public string AssetItemCameraName { get; set; }
        #endregion

        #region AssetItemOnlineStatus
        public byte AssetItemOnlineStatus { get; set; }
        #endregion

        #region UmID
        public string UmID { get; set; }
        #endregion

        #region BorneIn
        /// <summary>
        /// Like ProtectIn and ProtectOut, BorneIn and BorneOut are assigned only in the
        /// constructor.
        /// </summary>
        public DataPrimitif<UInt32> BorneIn { get; private set; }
        #endregion

        #region BorneOut
        public DataPrimitif<UInt32> BorneOut { get; private set; }
        #endregion

        #region TCIn
        public TimeCode TCIn { get; set; }
        #endregion

        #region TCOut
        public TimeCode TCOut { get; set; }
        #endregion

        #region AssetGuid
        public Guid AssetGuid { get; set; }
        #endregion

        #region AssetItemVarID
        public string AssetItemVarID { get; set; }
        #endregion

        #region Type
        public byte Type { get; set; }
        #endregion
       #endregion

        #region Constructor
        public PlaylistElemAssetProperties()
        {
            // Creation runs in the order ProtectIn, ProtectOut, BorneIn, BorneOut. If one throws,
            // the exception is logged and the constructor still returns, so that value and every
            // later one stay null.
            try
            {
                ProtectIn = new DataPrimitif<UInt32>();
                ProtectOut = new DataPrimitif<UInt32>();
                BorneIn = new DataPrimitif<UInt32>();
                BorneOut = new DataPrimitif<UInt32>();
            }
            catch (Exception _e)
            {
                // Logs through the shared Infrastructure instance with m_LogType as the first
                // argument instead of rethrowing.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion
    }
}
