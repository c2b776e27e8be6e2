namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region IDAStorageSerialNumberSourceItemNum interface
    ///<summary>IDAStorageSerialNumberSourceItemNum interface</summary>
    internal interface IDAStorageSerialNumberSourceItemNum
    {
        #region Members
        /// <summary>
        /// Get/set member StorageSerialNumber : primitif data type
        /// </summary>
        uint StorageSerialNumber
        {
            // Together with SourceItemNum this identifies one source as a machine plus channel.
            get;
            set;
        }
        /// <summary>
        /// Get/set member SourceItemNum : primitif data type
        /// </summary>
        byte SourceItemNum
        {
            // Byte range limits the channel number to 0 to 255.
            get;
            set;
        }
        #endregion
    }
    #endregion
}
