/*
 * Identifies warnings for the small configuration screens. The members are numbered implicitly,
 * without assigned values. The first group of sixteen runs from WrongDatabaseVersion at 0 to
 * BackupDevicePathUnreachable at 15. The eCtrl group continues straight on from there, so any
 * value stored or compared as a number depends on the exact order of the members.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal enum CtrlSmallConfigWarningID
    {
        /// <summary>
        /// Only this member has an explicit value; every later member is the previous value plus
        /// one.
        /// </summary>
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
        /// <summary>
        /// BackupDevicePathUnreachable is 15, so the next member, eCtrlSmallConfigWarningID_TC,
        /// becomes 16.
        /// </summary>
        BackupDevicePathUnreachable,
        // The Logic warnings (LogicSmallConfigWarningID, converted in SmallConfigWarningEnumConversionInternalStatic).
        eCtrlSmallConfigWarningID_TC,
        /// <summary>
        /// Counting on from TC at 16, Source is 17 and AnnotationSource ends at 31. Adding or
        /// reordering a member above this point shifts every value that follows.
        /// </summary>
        eCtrlSmallConfigWarningID_Source,
        eCtrlSmallConfigWarningID_Media,
        eCtrlSmallConfigWarningID_License,
        eCtrlSmallConfigWarningID_Routing,
        eCtrlSmallConfigWarningID_Peripherics,
        eCtrlSmallConfigWarningID_Monitoring,
        eCtrlSmallConfigWarningID_TORBETORDevices,
        eCtrlSmallConfigWarningID_General,
        eCtrlSmallConfigWarningID_IPCCSource,
        eCtrlSmallConfigWarningID_IPCCAssociation,
        eCtrlSmallConfigWarningID_MediaFormatDesc,
        eCtrlSmallConfigWarningID_TcLtcRouting,
        eCtrlSmallConfigWarningID_TcSystem,
        eCtrlSmallConfigWarningID_TimecodeSource,
        eCtrlSmallConfigWarningID_AnnotationSource,
    }
}
