/*
 * Describes an asset on a logsheet by name, protected-media flag, ID and online status, the last
 * held as a string. Clone rebuilds it through the public LogicFactory, and equality looks only at
 * AssetID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class LogsheetAssetInfo : ILogicInternalLogsheetAssetInfo
    {
        protected string m_LogType = "LogicData";

        #region ILogicLogsheetAssetInfo Members

        public string AssetName
        {
            get;
            set;
        }
        public bool ProtectedMedia
        {
            get;
            set;
        }
        // Asset identifier
        public int AssetID
        {
            get;
            set;
        }
        // Asset Status
        public string IsAssetOnline
        {
            get;
            set;
        }

        public object Clone()
        {
            ILogicInternalLogsheetAssetInfo rl;

            try
            {
                // If the factory result is not an ILogicInternalLogsheetAssetInfo, as yields null
                // and the next assignment throws. Clone then logs the exception and returns null.
                rl = LogicFactory.Instance.CreateILogicLogsheetAssetInfo("Clone") as ILogicInternalLogsheetAssetInfo;
                rl.AssetName = AssetName;
                rl.ProtectedMedia = ProtectedMedia;
                rl.AssetID = AssetID;
                rl.IsAssetOnline = IsAssetOnline;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rl = null;
            }
            return rl;
        }

        #endregion
        #region IEquatable<ILogicLogsheetAssetInfo> Members

        public bool Equals(ILogicLogsheetAssetInfo other)
        {
            // Two infos with AssetID 5 but different names are equal. Other must implement
            // ILogicInternalLogsheetAssetInfo for its AssetID to be read.
            return ((other != null) && (AssetID == (other as ILogicInternalLogsheetAssetInfo).AssetID));
        }

        #endregion

    }
}
