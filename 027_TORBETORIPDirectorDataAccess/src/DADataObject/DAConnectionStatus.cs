namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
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
        // Spellings used by the Logic parts (099, 106).
        Connected = CONNECTED,
        OKAY = CONNECTED,
        DAConnectionStatusConnected = CONNECTED,
        SERVER_NOT_CONNECTED = NOT_CONNECTED,
        DAConnectionStatusCannotConnectToServer = NOT_CONNECTED,
        DB_BAD_VERSION = BAD_DB_VERSION,
        DAConnectionStatusBadDBVersion = BAD_DB_VERSION,
        DB_BAD_PARAM = INCORRECT_DB_PARAM,
        DAConnectionStatusValidConnectionParam = INCORRECT_DB_PARAM,
        DB_LICENCE_EXPIRED = EXPIRED_LICENCE,
        DAConnectionStatusExpiredLicence = EXPIRED_LICENCE,
    }
}
