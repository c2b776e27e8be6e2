namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface representing Gang Ganged Channel Infos.
    /// </summary>
    internal interface IDAGangedChannelInfos
    {
        #region Properties

        /// <summary>
        /// Gets or sets lsm serial number.
        /// </summary>
        uint LsmSerialNumber
        {
            // Together with ChannelNum, this identifies the channel.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets channel number.
        /// </summary>
        byte ChannelNum
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets channel name.
        /// </summary>
        string ChannelName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets number of users.
        /// </summary>
        byte NumUser
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets routage machine number.
        /// </summary>
        uint RoutageMachineNum
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mannequin slider list id.
        /// </summary>
        int? MSListID
        {
            // Null means the channel is in no mannequin slider list; the other MS fields are null
            // together with it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mannequin slider list position.
        /// </summary>
        byte? MSListPos
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mannequin slider list type.
        /// </summary>
        byte? MSListType {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets mannequin slider list unsynchronized.
        /// </summary>
        byte? MSUnsync {
            // A byte, not a bool, so it is not limited to two states.
            get;
            set;
        }

        #endregion
    }
}
