namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic side of DADCTakeStatus.
    /// </summary>
    internal enum LogicDCTakeStatus
    {
        ePREP = 0,
        eREADY = 1,
        eIN_RECORD = 2,
        eCLOSED = 3,
        eDCTakeMiddle = 4,
        eDCTakeNormal = 5,
        eDCTakeTail = 6,
        eDCTakeHead = 7,
    }

    /// <summary>
    /// Logic side of DADCTakeVisualStatus.
    /// </summary>
    internal enum LogicDCTakeVisualStatus
    {
        eUNDEFINED = 0,
        eREADABLECLIP = 1,
        eUNREADABLECLIP = 2,
        eNoStatus = 3,
        eOrange = 4,
        eRed = 5,
    }

    /// <summary>
    /// Logic side of DADCTakeLogicStatus.
    /// </summary>
    internal enum LogicDCTakeLogicStatus
    {
        eDELETED = 0,
        eOPERATIONAL = 1,
        eUNDEFINED = 2,
        eNotDefined = 3,
        eNotsent = 4,
        eSent = 5,
    }

    /// <summary>
    /// Logic side of DADCSourceByTakeCreationStatus.
    /// </summary>
    internal enum LogicDCSourceByTakeCreationStatus
    {
        eSTANDALONE = 0,
        eSUCCESSOR = 1,
        eUNDEFINED = 2,
        eSrcByTakeCreationClip = 3,
        eSrcByTakeCreationStory = 4,
        eSrcByTakeCreationRecord = 5,
    }

    /// <summary>
    /// Logic side of DADCProductionType.
    /// </summary>
    internal enum LogicDCProductionType
    {
        eDCEAFULL = 0,
        eDREAFULL = 1,
        eUNKNOWN = 2,
        eDCCutType_Clip = 3,
        eDCCutType_Record = 4,
        eDCCutType_Story = 5,
    }

    /// <summary>
    /// Logic side of DADCGatewayStatus.
    /// </summary>
    internal enum LogicDCGatewayStatus
    {
        eOK = 0,
        eDISCONNECT = 1,
        eUNDEFINED = 2,
        eDCGatewayDecode = 3,
        eDCGatewayEncoder = 4,
        eDCGatewayIPCC = 5,
    }

    /// <summary>
    /// Logic side of DADCEDLStatusType.
    /// </summary>
    internal enum LogicDCEDLStatusType
    {
        EDLStatus_UNKNOWN = 0,
        eState = 1,
        eOk = 2,
        eErrorEditNotFinish = 3,
        eDCEDLPermanent = 4,
        eDCEDLSaved = 5,
        eDCEDLTemporary = 6,
    }

    /// <summary>
    /// Logic side of DADCCutAssociationStatus.
    /// </summary>
    internal enum LogicDCCutAssociationStatus
    {
        eASSOCIATED = 0,
        eREGISTERED = 1,
        eUNDEFINED = 2,
        eConnectedWithDCR = 3,
        eConnectedWithSource = 4,
        eNotConnected = 5,
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicAspectRatio
    {
        None = 0,
        Wide169Anamorphic = 1,
        Wide169Letterbox = 2,
        Wide235Anamorphic = 3,
        Wide235Letterbox = 4,
        Standard = 5,
        LOGIC_ASPECT_RATIO_STANDARD = 6,
        LOGIC_ASPECT_RATIO_WIDE = 7,
        LOGIC_ASPECT_RATIO_16X9 = 8,
        LOGIC_ASPECT_RATIO_4X3 = 9,
        LOGIC_ASPECT_RATIO_9X16 = 10,
        LOGIC_UNKNOWN_ASPECT_RATIO = 11,
    }

    /// <summary>
    /// Logic side of DAMacroType.
    /// </summary>
    internal enum LogicMacroType
    {
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicFieldType
    {
        Clip = 0,
        Group = 1,
        Reporter = 2,
        Search = 3,
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicSmallConfigWarningID
    {
        uNotRaised = 0,
        uNone = 1,
        eSmallConfigWarningID_TC = 2,
        eSmallConfigWarningID_Source = 3,
        eSmallConfigWarningID_Media = 4,
        eSmallConfigWarningID_License = 5,
        eSmallConfigWarningID_Routing = 6,
        eSmallConfigWarningID_Peripherics = 7,
        eSmallConfigWarningID_Monitoring = 8,
        eSmallConfigWarningID_TORBETORDevices = 9,
        eSmallConfigWarningID_General = 10,
        eSmallConfigWarningID_IPCCSource = 11,
        eSmallConfigWarningID_IPCCAssociation = 12,
        eSmallConfigWarningID_MediaFormatDescriptor = 13,
        eSmallConfigWarningID_tcLtcRouting = 14,
        eSmallConfigWarningID_tcSystem = 15,
        eSmallConfigWarningID_TimecodeSource = 16,
        eSmallConfigWarningID_AnnotationSource = 17,
        // The setup checks of SmallSetupConfigurator.GetWarnings, named as the controller's CtrlSmallConfigWarningID.
        WrongDatabaseVersion,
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

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicSmallConfigTabID
    {
        uNone = 0,
        eSmallConfigTabID_TC = 1,
        eSmallConfigTabID_General = 2,
        eSmallConfigTabID_TORBETORDevice = 3,
        eSmallConfigTabID_Peripherics = 4,
        eSmallConfigTabID_Routing = 5,
        eSmallConfigTabID_Monitoring = 6,
        eSmallConfigTabID_License = 7,
        eSmallConfigTabID_Source = 8,
        eSmallConfigTabID_Media = 9,
        // The tabs of the setup checks, named as the controller's CtrlSmallConfigTabID.
        Database,
        Ports,
        BackupDevices,
        Targets,
        Nearlines,
        IPDrives,
        Layouts,
        Users,
        None,
        DatabaseConfig = Database,
        Port = Ports,
        Nearline = Nearlines,
        IPDrive = IPDrives,
        LayoutConfig = Layouts,
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicResultType
    {
        Update = 0,
        InProgress = 1,
        Initializing = 2,
        Finalize = 3,
        FinalizeAll = 4,
    }

    /// <summary>
    /// Logic side of DACdm2SrvStatus.
    /// </summary>
    internal enum LogicCdm2SrvStatus
    {
        ErrorMask = 0,
        WarningMask = 1,
        Critical = 2,
    }

    /// <summary>
    /// Logic side of DACdm2EncStatus.
    /// </summary>
    internal enum LogicCdm2EncStatus
    {
        ErrorMask = 0,
        HaveVideo = 1,
        HaveVancData = 2,
        WarningMask = 3,
        Critical = 4,
    }

    /// <summary>
    /// Values as the logic code uses them.
    /// </summary>
    internal enum LogicExportType
    {
    }
}
