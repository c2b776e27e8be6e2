using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Element who stores asset usefull informations for logsheet generation
    /// </summary>
    interface ILogicLogsheetAssetInfo : ICloneable, IEquatable<ILogicLogsheetAssetInfo>
    {
        #region Properties

        /// <summary>
        /// Asset ID
        /// </summary>
        int AssetID
        {
            // Plain settable values used while building a logsheet, not read back from a tracked
            // record.
            get;
            set;
        }

        /// <summary>
        /// Asset name
        /// </summary>
        string AssetName
        {
            get;
            set;
        }

        /// <summary>
        /// Is the asset contain a protected media
        /// </summary>
        bool ProtectedMedia
        {
            get;
            set;
        }

        /// <summary>
        /// Is the asset online
        /// </summary>
        string IsAssetOnline
        {
            // A string despite the name, so callers compare text rather than test a boolean.
            get;
            set;
        }

        #endregion
    }
}
