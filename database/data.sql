-- The rows of a fresh installation that the programs need to start. Loaded last (after schema, functions, procedures).
--
-- Parameter: the Net_* keys of 113 CNetConfiguration / 011 / 026 (ports in 31000-31999; where the code has a default,
--   that default: Net_SynchroDBRemotePort 31007, Net_IpSchedulerRemotePort 31008, Net_VtrEngineRemotePort 31009,
--   Net_RoutageRemotePort 31010, Net_IPDirectorRemotePort 31013, Net_DriveDetectorPort 31014,
--   Net_SoftwarePlayerPortRangeMin/Max 100/110), Net_Workgroup WORKGROUP, multicast addresses 239.255.x.
--   Net_IpdCommPort 31001 is the local routing service's TCP port that every AVSP client (076 IpdComm2) connects to.
-- Users: the administrator, login "admin", password "admin" (Password holds the upper-case hex MD5 of the password,
--   as 009 CUtil.StringToMD5 / 064 IPD_ToMD5 compute it; Type 1 user, Status 0 active, IsAdmin true).
-- The XT video server:
--   Storage        SerialNumber 1010 (AVSP carries a serial number in tens: 077 LsmSerialNum), Name XT1,
--                  RoutageMachineNum 1010 (the machine ID the XT stand-in connects under at the routing service: the
--                  serial number, as 115 sgetPlayerChannels gives the channels' machine and 135 registers for polling),
--                  Type 1 (StorageType.PLAYER = XT = LSM, as 010 and 051 read XT machines), State 2 (StorageState.RUN,
--                  that is Ready: 084 and 054 read a running storage as State = 2), AccessOnlyViaSDTI 0, TypeMachine 0 (TOS, as the XT reports it and 132 writes it), IpAddress 127.0.0.1, NumUser 1,
--                  AudioType 4 (139's RecorderConfiguration.CONFIG_4_REC: 137 creates timelines only on an XT with an audio
--                  configuration, and 139 imports the audio configurations 2, 5, 9 and 10 onto it).
--   Player 1, 2 /  PlayerItem LsmSerialNum 1010 Num 1 and 2: the two player channels (XT1 P1, XT1 P2), neither ganged
--                  nor fill/key (MSUnsync 0, FillKeyType 0, which 108's gang query reads).
--   Source 1 /     SourceItem LsmSerialNum 1010 Num 1, Type 2 (SourceItemType.RECORDER, as 025's recorder query reads it): the recorder channel XT1 REC1.
--   Online 1 (OnlineStatus.Online, the Online = 1 of 010's and 025's queries, as 115 and 122 list the channels; 010's ONLINE_STATUS_ACTIVE is the same).
-- SynchroDB: SynchroDBWatchDog NumRoutage 12 (the SynchroDB stand-in's machine ID), MasterStatus 1, the master that
--   the clients send their IpClient* commands to (SELECT TOP 1 NumRoutage FROM SynchroDBWatchDog WHERE MasterStatus = 1).
-- Ressources (localised strings) stays empty.
SET search_path = dbo, public;

INSERT INTO dbo.Parameter(ParameterKey, ParameterValue) VALUES
    ('Net_Workgroup', 'WORKGROUP'),
    ('Net_IpdCommPort', '31001'),
    ('Net_IpDirctorCloseAppPort', '31002'),
    ('Net_RoutagePort', '31003'),
    ('Net_RoutageUdpServerPort', '31004'),
    ('Net_DBActiveXRemotePort', '31005'),
    ('Net_RemoteInstallerClientPort', '31006'),
    ('Net_SynchroDBRemotePort', '31007'),
    ('Net_IpSchedulerRemotePort', '31008'),
    ('Net_VtrEngineRemotePort', '31009'),
    ('Net_RoutageRemotePort', '31010'),
    ('Net_RemoteInstallerClientInstallPort', '31011'),
    ('Net_RemoteInstallerServerPort', '31012'),
    ('Net_IPDirectorRemotePort', '31013'),
    ('Net_DriveDetectorPort', '31014'),
    ('Net_IPWSServicePort', '31015'),
    ('Net_IPWSServicePortClient', '31016'),
    ('Net_SoftwarePlayerPort', '31017'),
    ('Net_SoftwarePlayerPortRangeMin', '100'),
    ('Net_SoftwarePlayerPortRangeMax', '110'),
    ('Net_RemoteInstallerServerPortStart', '31100'),
    ('Net_RemoteInstallerServerPortEnd', '31199'),
    ('Net_MonitoringServerPortStart', '31200'),
    ('Net_MonitoringServerPortEnd', '31299'),
    ('Net_RoutageMulticastAddress', '239.255.31.1'),
    ('Net_RemoteInstallerMulticastAddress', '239.255.31.2'),
    ('Net_RemoteInstallerInstallMultiCastAdr', '239.255.31.3');

INSERT INTO dbo.Users(Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged)
    VALUES (1, 'Administrator', 'admin', upper(md5('admin')), true, 0, gen_random_uuid(), false);

INSERT INTO dbo.Storage(Type, Mode, Name, SerialNumber, LsmNetNum, NumUser, RoutageMachineNum, State, AccessOnlyViaSDTI,
        TypeMachine, IpAddress, NetworkID, Accessible, CreationDate, DateLastUpdate, Guid, AudioType)
    VALUES (1, 0, 'XT1', 1010, 1, 1, 1010, 2, 0, 0, '127.0.0.1', 0, true, now(), now(), gen_random_uuid(), 4);

INSERT INTO dbo.Player(ID, Name, MSUnsync, FillKeyType) VALUES (1, 'XT1 P1', 0, 0), (2, 'XT1 P2', 0, 0);
INSERT INTO dbo.PlayerItem(LsmSerialNum, Num, Name, Online, PlayerID, Mode, Role, Guid) VALUES
    (1010, 1, 'XT1 P1', 1, 1, 0, 0, gen_random_uuid()),
    (1010, 2, 'XT1 P2', 1, 2, 0, 0, gen_random_uuid());

INSERT INTO dbo.Source(ID, Name) VALUES (1, 'XT1 REC1');
INSERT INTO dbo.SourceItem(SourceID, Name, Type, Status, Online, LsmSerialNum, Num, Mode, Guid)
    VALUES (1, 'XT1 REC1', 2, 0, 1, 1010, 1, 0, gen_random_uuid());

INSERT INTO dbo.SynchroDBWatchDog(NumRoutage, WatchDog, MasterStatus, MachineName) VALUES (12, now(), 1, 'localhost');

SELECT setval(pg_get_serial_sequence('dbo.player', 'id'), 2);
SELECT setval(pg_get_serial_sequence('dbo.source', 'id'), 1);
SELECT setval(pg_get_serial_sequence('dbo.synchrodbwatchdog', 'numroutage'), 12);

-- the languages of the resource strings (the columns of RessourcesStrings and RessourcesErrorStrings).
INSERT INTO dbo.Ressources(Name, ColumnName, Culture) VALUES ('English', 'English', 'en-US'), ('French', 'French', 'fr-FR'),
    ('Korean', 'Korean', 'ko-KR'), ('Japanese', 'Japanese', 'ja-JP'), ('Chinese', 'Chinese', 'zh-CN');

-- the recorder channel's live media (LsmID 0, Type 1 MediaItemType.COMPLETE, Online 1) that 122's recorder
-- list and 077's clip saving read beside the recorder's SourceItem
INSERT INTO dbo.MediaItem(Name, Type, Online, LsmSerialNum, LsmID, Camera, SourceItemID)
    SELECT Name, 1, 1, LsmSerialNum, 0, 'A', ID FROM dbo.SourceItem WHERE LsmSerialNum = 1010 AND Num = 1;

-- the root of the bin tree (a bin directory; the program's bins and bin directories nest under it).
INSERT INTO dbo.Bin(ID, Type, "left", "right", Level, Name, Description, Guid, NParentID) VALUES (1, 5, 1, 2, 0, 'Bins', '', '00000000-0000-0000-0000-000000000001', 0);
SELECT setval(pg_get_serial_sequence('dbo.bin', 'id'), 1);

-- an ingest source for the ingest scheduler's tracks (134 getAllIngestSources): a configuration storage
-- (StorageType.ffConfiguration 14) holding one MPEG encoder (SourceItemType.ffMPEGEncoder 17) in live mode (Mode.ffLive 47),
-- online and online once before (134 makes tracks of such items only).
INSERT INTO dbo.Storage(Type, Mode, Name, SerialNumber, LsmNetNum, NumUser, RoutageMachineNum, State, AccessOnlyViaSDTI,
        TypeMachine, IpAddress, NetworkID, Accessible, CreationDate, DateLastUpdate, Guid)
    VALUES (14, 0, 'ENC1', 2010, 1, 2, 2010, 2, 0, 5, '127.0.0.1', 0, true, now(), now(), gen_random_uuid());
INSERT INTO dbo.Source(Name) VALUES ('ENC1 IN1');
INSERT INTO dbo.SourceItem(SourceID, Name, Type, Status, Online, LsmSerialNum, Num, Mode, HasAlreadyBeenOnline, Guid)
    SELECT ID, 'ENC1 IN1', 17, 0, 1, 2010, 1, 47, true, gen_random_uuid() FROM dbo.Source WHERE Name = 'ENC1 IN1';

-- the encoder source's recorder, on which the ingest scheduler's schedules of ENC1 IN1 record (134 links the
-- recorders of a source and takes the video format of its schedules from the first): the XT's recorder channel 2
-- (SourceItemType.RECORDER 2, mode 0 as 137 lists high-res recorders), online, with its live media (LsmID 0, Online 1).
INSERT INTO dbo.SourceItem(SourceID, Name, Type, Status, Online, LsmSerialNum, Num, Mode, HasAlreadyBeenOnline, Guid)
    SELECT ID, 'XT1 REC2', 2, 0, 1, 1010, 2, 0, true, gen_random_uuid() FROM dbo.Source WHERE Name = 'ENC1 IN1';
INSERT INTO dbo.MediaItem(Name, Type, Online, LsmSerialNum, LsmID, Camera, SourceItemID)
    SELECT Name, 1, 1, LsmSerialNum, 0, 'B', ID FROM dbo.SourceItem WHERE LsmSerialNum = 1010 AND Num = 2;

-- a metadata profile of assets (Type ProfileType.Asset 4; not the default, which a user's login would take as its
-- current profile), which a clip's asset carries (Asset.ProfileID) and the Control Panel's metadata controller loads with
-- the clip, so that a clip saved from the panel (115 SaveNewClip) takes it; 109 refuses a profile without user fields: it
-- holds one text field (UFType.cipUFString 10) that keeps no values (no value table).
INSERT INTO dbo.Profile(ID, Name, CreationDate, Description, ToBeDeleted, "default", Guid, Type)
    VALUES (1, 'Asset', now(), '', 0, false, '00000000-0000-0000-0000-000000000001', 4);
SELECT setval(pg_get_serial_sequence('dbo.profile', 'id'), 1);
INSERT INTO dbo.UFProfileDefinition(ID, FieldName, ColumnName, FieldType, CreationDate, Description, ToBeDeleted)
    VALUES (1, 'Comment', 'Comment', 10, now(), '', 0);
SELECT setval(pg_get_serial_sequence('dbo.ufprofiledefinition', 'id'), 1);
INSERT INTO dbo.ProfileUFs(ProfileID, UFProfileDefinitionID, DisplayOrder, UseSpecificFieldValues) VALUES (1, 1, 0, false);

-- a CydaRia/OC recorder, as 124's configuration editor writes one (StorageType.CydaRia 4, TypeMachine.CydaRia 7;
-- 010 lists it and its sources for 045's CydaRia menu, 114 looks up its managing SynchroDB) with one recorder
-- (SourceItemType.CydaRia 11, which 134 links as a virtual recorder whose record status comes from the status polling),
-- online, on that storage (SourceItem.StorageID, which 114 reads), with its live media (MediaItemType.CydaRia 3,
-- Online 1), on which 114 saves the asset item of a recording.
INSERT INTO dbo.Storage(Type, Mode, Name, SerialNumber, LsmNetNum, NumUser, RoutageMachineNum, State, AccessOnlyViaSDTI,
        TypeMachine, IpAddress, NetworkID, Accessible, CreationDate, DateLastUpdate, Guid)
    VALUES (4, 0, 'OC1', 3010, 1, 3, 0, 2, 0, 7, '127.0.0.1', 0, true, now(), now(), gen_random_uuid());
INSERT INTO dbo.Source(Name) VALUES ('OC1 REC1');
INSERT INTO dbo.SourceItem(SourceID, Name, Type, Status, Online, LsmSerialNum, Num, Mode, HasAlreadyBeenOnline, StorageID, Guid)
    SELECT s.ID, 'OC1 REC1', 11, 0, 1, 3010, 1, 0, true, st.ID, gen_random_uuid()
    FROM dbo.Source s, dbo.Storage st WHERE s.Name = 'OC1 REC1' AND st.Name = 'OC1';
INSERT INTO dbo.MediaItem(Name, Type, Online, LsmSerialNum, LsmID, Camera, SourceItemID)
    SELECT Name, 3, 1, LsmSerialNum, 0, 'A', ID FROM dbo.SourceItem WHERE Name = 'OC1 REC1';
