namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic Log Asset Name
    /// </summary>
    interface ILogicLogAssetName
    {
        #region Properties

        /// <summary>
        /// Asset ID
        /// </summary>
        int AssetID
        {
            // Ties an asset to one log; a log with several assets gives several of these entries.
            get;
            set;
        }

        /// <summary>
        /// Asset Name
        /// </summary>
        string AssetName
        {
            get;
            set;
        }

        /// <summary>
        /// Source Name
        /// </summary>
        string SourceName
        {
            // Name of the source the asset comes from, shown next to the asset name.
            get;
            set;
        }

        /// <summary>
        /// Log ID
        /// </summary>
        int LogID
        {
            get;
            set;
        }

        #endregion
    }
}
