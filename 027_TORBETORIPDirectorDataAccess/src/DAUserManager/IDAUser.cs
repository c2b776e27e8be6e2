/*
 * Describes a user account as the data layer sees it. It covers identity and contact fields, admin
 * flag and type, channel and clip modes, rights, and the lists of source, player, storage, ingest
 * and group items attached to the user. Most members are read-write. The capability flags, the
 * authentication state and the two group-identifier strings are get-only here, so callers can read
 * them but cannot assign them through this interface. Groups can be replaced as a whole through
 * the property or changed one at a time through the add and remove methods.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDAUser
    {


        // ##################################################################
        #region interface Proprieties
        // ##################################################################

        bool IsAuthentifiedFromService { get; set; }

        int ID { get; set; }

        Guid UserGuid { get; set; }

        byte Status { get; set; }

        string Name { get; set; }

        string Login { get; set; }

        string Email { get; set; }

        string Job { get; set; }

        string Surname { get; set; }

        string AdditionnalInfo { get; set; }

        string OfficeExt { get; set; }

        string OfficeLocation { get; set; }

        string OfficePhone { get; set; }

        string PrivateAddress { get; set; }

        string PrivateMobile { get; set; }

        string PrivatePhone { get; set; }

        string Language { get; set; }

        bool IsAdmin { get; set; }

        byte Type { get; set; }


        bool UseLocalChannels { get; }


        IDAPlayerItem WorkstationChannel { get; set; }

        bool ForceDeleteClipEvenInPlaylist_Timeline { get; }

        bool CanDoGrabToFile { get; }

        CIPRemoteConstants.Mode ChannelMode { get; set; }

        CIPRemoteConstants.Mode ClipMode { get; set; }

        bool CanUseEndCue { get; }

        IDARights Rights { get; set; }

        
        List<IDASourceItem> SourceItemRessources { get; set; }

        
        List<IDAPlayerItem> PlayerRessources { get; set; }

        
        List<int> StorageRessources { get; set; }

        
        List<IDASourceItem> IngestSourceItemRessources { get; set; }


        List<IDAGroup> Groups { get; set; }

        void AddGroup(IDAGroup _NewGroup);

        void RemoveGroup(IDAGroup _OldGroup);

        bool IsAuthentified { get; }


        List<int> ListID { get; set; }

        List<uint> SourceItemsXTToControl { get; set; }

        List<uint> SourceItemsXTToVisu { get; set; }

        List<uint> PlayersXTToControl { get; set; }

        List<uint> PlayersXTToVisu { get; set; }


        string Sql_IN_GroupID { get; }

        string INVisiGroupID { get; }

        /// <summary>
        /// The password is passed as an argument rather than stored as a property. Leaving out the
        /// second argument passes true.
        /// </summary>
        bool Save(string _Password, bool _cryptPassword = true);
 
        /// <summary>
        /// Takes a second user and returns an IDAUser; what the result holds is set by the
        /// implementing class.
        /// </summary>
        IDAUser simpleOr(IDAUser _User2);
        #endregion
    }
}
