/*
 * Editable configuration model observed through INotifyPropertyChanged. It holds the database
 * server and workgroup, observable collections of users, targets, layouts, XML units, nearlines,
 * remote clients and warnings, selected-index properties, and flags for which parts are being
 * changed. Remote clients appear in three collections: RemoteClients, InitialRemoteClients and
 * SelectedRemoteClients. Add and Delete methods manage IP drive and port entries, NewIPDriveEntry
 * and NewPortEntry are settable entries of those same types, and Clean and StandAlone report a
 * Boolean result.
 */
using System;
using System.ComponentModel;
using System.Net;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSmallConfig : INotifyPropertyChanged
    {
        // properties - small config - databases
        IPAddress DatabaseServerIPAddress   { get; set; }
        /// <summary>
        /// The name is a separate String from DatabaseServerIPAddress just above, which uses
        /// System.Net.IPAddress; the interface does not keep the two in agreement.
        /// </summary>
        String    DatabaseServerName        { get; set; }
        String WorkgroupName                { get; set; }
        ICtrlObservableCollection<ICtrlUser> Users			{ get; }
        ICtrlObservableCollection<ICtrlTarget> Targets      { get; }
        ICtrlObservableCollection<ICtrlLayout> Layouts	    { get; }
        ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits    { get; }
        
        // properties - small config
        ICtrlObservableCollection<ICtrlStorage> Nearlines			    { get; }
        ICtrlObservableCollection<ICtrlRemoteClient> RemoteClients		{ get; }
        /// <summary>
        /// All three remote-client collections are get-only, so callers change their contents,
        /// never the references.
        /// </summary>
        ICtrlObservableCollection<ICtrlRemoteClient> InitialRemoteClients		{ get; }
        ICtrlObservableCollection<ICtrlRemoteClient> SelectedRemoteClients		{ get; }
        Boolean                                 ForceReordering			        { get; set; }
        Boolean                                 RequireApplicationStop          { get; set; }
        ICtrlObservableCollection<ICtrlUser>    UserProfiles                    { get; }
        Boolean ChangeDatabase              { get; set; }
        Boolean ChangeWorkgroup             { get; set; }
        Boolean ModifyPorts                 { get; set; }
        Boolean ModifyIPDrive               { get; set; }
        Boolean CheckUncheckClients         { get; set; }

        /// <summary>
        /// A get-only collection property is never assigned, so no setter raises PropertyChanged
        /// for SelectedRemoteClients; this method is the interface's explicit way to raise it.
        /// </summary>
        void RaisePropertyChangedOnSelectedRemoteClients();

        // properties - small config - Warnings
        ICtrlObservableCollection<ICtrlSmallConfigWarning>      Warnings            { get; }

        // properties - GUI
        ICtrlObservableCollection<ICtrlLayoutFolder> LayoutFolders    { get; }

        Boolean ApplyAllUpdates             { get; set; }

        Boolean CleanMode                   { get; set; }

        Boolean OtherXmlUnits               { get; set; }

        /// <summary>
        /// Both Add methods take no arguments and return a Boolean, while the matching Delete
        /// methods take the ICtrlRemoteClient or ICtrlRemoteClientPort to remove and return
        /// nothing.
        /// </summary>
        Boolean AddIPDriveEntry();
        void DeleteIPDriveEntry(ICtrlRemoteClient _remoteClient);

        Boolean AddRemoteClientPortEntry();
        void DeleteRemoteClientPortEntry(ICtrlRemoteClientPort _remoteClientPort);

        ICtrlRemoteClient NewIPDriveEntry { get; set; }
        ICtrlRemoteClientPort NewPortEntry { get; set; }
        /// <summary>
        /// The seven Selected...Index properties are plain ints and nothing here bounds them to
        /// their collections' sizes, so check the range before indexing.
        /// </summary>
        int SelectedTargetIndex   { get; set; }
        int SelectedNearlineIndex { get; set; }
        int SelectedPortIndex     { get; set; }
        int SelectedClientIndex   { get; set; }
        int SelectedIPDriveIndex  { get; set; }
        int SelectedXMLUnitIndex  { get; set; }
        int SelectedUserIndex     { get; set; }

        /// <summary>
        /// An object reference kept separately from the int SelectedIPDriveIndex; nothing in the
        /// interface ties one to the other.
        /// </summary>
        ICtrlRemoteClient SelectedRemoteClientInIPDriveTab      { get; set; }

        // methods
        Boolean Clean();
        Boolean StandAlone();
    }
}
