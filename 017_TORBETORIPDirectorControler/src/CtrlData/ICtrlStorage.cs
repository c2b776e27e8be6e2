/*
 * Full settable description of one storage entry: identity (ID, Guid, Name, SerialNumber),
 * addresses and ports, UNC and login fields, SDTI connection bytes, scan and online flags, E2a
 * slave settings, and enum-typed mode, state, type, system and formats. It extends the non-generic
 * IComparable, so CompareTo receives an object that has to be cast, and it also extends
 * ICtrlCETreeNode. ICtrlSmallConfig.Nearlines holds items of this type, and ICtrlStorageExtend
 * builds on it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlStorage : IComparable, ICtrlCETreeNode
    {
        Boolean                                     Accessible              { get; set; }
        byte                                        AudioType               { get; set; }
        bool                                        AutoScan                { get; set; }
        /// <summary>
        /// Several small settings are byte rather than bool, including AccessOnlyViaSDTI,
        /// EditByNetwork, TypeSDTI and the SDTI state and error fields, so each can hold 0 to 255,
        /// not just two states.
        /// </summary>
        byte                                        AccessOnlyViaSDTI       { get; set; }
        CIPRemoteConstants.AuthenticationMethod     AuthenticationMethod    { get; set; }
        byte                                        CurrentServerSDTI       { get; set; }
        int                                         CdmProfileID            { get; set; }
        byte                                        ConnectionSDTIError     { get; set; }
        byte                                        ConnectionSDTIState     { get; set; }

        /// <summary>
        /// CreationDate and DateLastUpdate are independent DateTime values; the interface says
        /// neither whether they are local or UTC nor that one follows the other.
        /// </summary>
        DateTime                                    CreationDate            { get; set; }
        DateTime                                    DateLastUpdate          { get; set; }
        int                                         DirectoryID             { get; set; }
        bool                                        DetectedByIpdDrive      { get; set; }
        bool                                        Default                 { get; set; }
        /// <summary>
        /// uint, like SerialNumber and RoutageMachineNum, so a value such as 3000000000, which is
        /// above Int32.MaxValue, still fits.
        /// </summary>
        uint                                        E2aSlaveServerSN        { get; set; }
        bool                                        E2aSlaveRec1            { get; set; }
        bool                                        E2aSlaveRec2            { get; set; }
        byte                                        EditByNetwork           { get; set; }
        bool                                        FullScanDone            { get; set; }

        int                                         GroupVarID              { get; set; }

        bool                                        HasAlreadyBeenOnline    { get; set; }
        
        /// <summary>
        /// IpAddress, IpAddress2 and MtpcIPAddress are plain strings paired with int Port and
        /// Port2; nothing here checks that the text is a valid address.
        /// </summary>
        string                                      IpAddress               { get; set; }

        string                                      IpAddress2              { get; set; }

        /// <summary>
        /// Guid and ID are two separate settable identifiers; which of them, if either, CompareTo
        /// uses is up to the implementer.
        /// </summary>
        Guid                                        Guid                    { get; set; }

        int                                         ID                      { get; set; }

        int                                         LastOpDBNum             { get; set; }
        /// <summary>
        /// LsmNetNum, SdtiNetworkId and SpeedSDTI are short, so each ranges from -32768 to 32767.
        /// </summary>
        short                                       LsmNetNum               { get; set; }

        CIPRemoteConstants.Mode                     Mode                    { get; set; }

        CIPRemoteConstants.NearlineManagingMode     ManagingMode            { get; set; }
        bool                                        MaxManagedNLReached     { get; set; }

		string                                      Name                    { get; set; }
        uint                                        NetworkID               { get; set; }
        
        byte                                        NumMachineSDTI          { get; set; }
		/// <summary>
		/// byte here, 0 to 255, unlike Int32 in ICtrlRemoteClient, so a value of 256 or more cannot
		/// be stored.
		/// </summary>
		byte                                        NumUser                 { get; set; }
		byte                                        NumUserXFile            { get; set; }
        int							        		Port                    { get; set; }
        int							        		Port2                   { get; set; }

        byte                                        PhysicalSDTIState       { get; set; }
        string                                      PNPDeviceID             { get; set; }
        
        CIPRemoteConstants.XFileWrappingFormat      WrappingFormat          { get; set; }
        string                                      Pass                    { get; set; }
        CIPRemoteConstants.PlExportType             PLExportType            { get; set; }

        uint                                        RoutageMachineNum       { get; set; }
        
        bool                                        ScanInProgress          { get; set; }
		int 								        SdtiGateway             { get; set; }
		short						                SdtiNetworkId           { get; set; }
        string                                      SDTIVersion             { get; set; }
        uint                                        SerialNumber            { get; set; }
		short								        SpeedSDTI				{ get; set; }
        CIPRemoteConstants.StorageState	            State					{ get; set; }
        CIPRemoteConstants.StorageSystem            StorageSystem           { get; set; }
        string                                      SanNearlinePostfix      { get; set; }

        byte                                        TypeSDTI                { get; set; }
        
		CIPRemoteConstants.TypeMachine     			TypeMachine             { get; set; }
        /// <summary>
        /// Type, TypeMachine and StorageSystem are separate enum members, so setting one does not
        /// change the others.
        /// </summary>
        CIPRemoteConstants.StorageType              Type                    { get; set; }

		string								        UncPath                 { get; set; }

		string                                      UncPassword             { get; set; }

		string						                UncUser	                { get; set; }

		string								        User                    { get; set; }
        string                                      VolumeSerialNumber      { get; set; }

		int                                         XMLUnitID               { get; set; }

        string                                      MtpcIPAddress           { get; set; }
        /// <summary>
        /// The only get-only member, so its text comes from the implementer and cannot be assigned
        /// through this interface.
        /// </summary>
        string                                      NumAndName              { get; }

    }
}
