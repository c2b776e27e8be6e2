namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //ft#3595
    internal enum DAConnectionStatus
    {
        /// <summary>
        /// Zero is the not-connected state, so a default value means no connection.
        /// </summary>
        NOT_CONNECTED = 0,
        CONNECTED,
        BAD_DB_VERSION,
        INCORRECT_DB_PARAM,
        EXPIRED_LICENCE,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        OK = CONNECTED,
    }
}
