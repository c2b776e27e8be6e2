namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Values from 0 in order. Add new warnings at the end to keep the existing IDs.
    /// </summary>
    internal enum CtrlSmallConfigWarningID
    {
        WrongDatabaseVersion = 0,
        NoBackupDevicesFound,
        DifferentIPDirectorVersion,
        NoSerialNumberDefined,
        TooManyNearlines,
        DestinationPathUnreachable,
        NearlinePathUnreachable,
        DatabaseNotAvailable,
        ServerManagedByTwoIPDirectors,
        RoutingNumberConflict,
        NearlineNameEmpty,
        NearlineNameDuplicate,
        TargetNameEmpty,
        TargetNameDuplicate,
        NoDefaultBackupDeviceFound,
        BackupDevicePathUnreachable,
    }
}
