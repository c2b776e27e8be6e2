/*
 * Builds SQL WHERE-clause fragments that restrict queries on directories, storages, player
 * channels, source items and asset items to what the current user may view, control or delete.
 * Administrators get " 1=1 ". For everyone else, each fragment is assembled from the Rights flags,
 * the player resource list, the ChannelMode or ClipMode kept in Rights, and the predicate texts
 * m_sql_IN_UserID and m_sql_IN_GroupID, which are appended verbatim after "UserID " or "GroupID ".
 * Any exception during assembly is logged and " 0=1 " is returned, which matches no row. Fragments
 * name tables such as PlayerItem or SourceItem directly, so the calling query must expose those
 * names unless an alias is passed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
	internal partial class User : IDAUserPrivate, IDAUser
    {

        #region Var

        private byte		m_Status;
        private bool        m_IsAdmin;
	    private bool        m_IsAuthentifiedFromService;
        /// <summary>
        /// IsAuthentified exposes this flag read-only, so the flag can only change by writing this
        /// field directly.
        /// </summary>
        private bool        m_IsAuthentified;
        /// <summary>
        /// When true, INVisiGroupID and the three directory clause builders put "is null" where the
        /// user predicate would go. Directory access then reaches only NearLineGroupAccess rows
        /// whose UserID is null.
        /// </summary>
        private bool        m_StandAloneUser;
        /// <summary>
        /// Backing field for WorkstationChannel. The plain getter and setter do no validation, so
        /// null is accepted.
        /// </summary>
        private IDAPlayerItem   m_WorkstationChannel;
    
        private List<AccessType> m_LastAccessType;

        #endregion

        #region Property

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public Guid UserGuid
        {
            get { return m_UserGuid; }
            set { m_UserGuid = value; }
        }

        public byte Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public byte Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public string Login
        {
            get { return m_Login; }
            set { m_Login = value; }
        }
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }
        public string Surname
        {
            get { return m_Surname; }
            set { m_Surname = value; }
        }
        public string Job
        {
            get { return m_Job; }
            set { m_Job = value; }
        }
        public string OfficePhone
        {
            get { return m_OfficePhone; }
            set { m_OfficePhone = value; }
        }
        public string OfficeExt
        {
            get { return m_OfficeExt; }
            set { m_OfficeExt = value; }
        }
        public string OfficeLocation
        {
            get { return m_OfficeLocation; }
            set { m_OfficeLocation = value; }
        }
        public string PrivatePhone
        {
            get { return m_PrivatePhone; }
            set { m_PrivatePhone = value; }
        }
        public string PrivateMobile
        {
            get { return m_PrivateMobile; }
            set { m_PrivateMobile = value; }
        }
        public string PrivateAddress
        {
            get { return m_PrivateAddress; }
            set { m_PrivateAddress = value; }
        }
        public string AdditionnalInfo
        {
            get { return m_AdditionnalInfo; }
            set { m_AdditionnalInfo = value; }
        }
        public bool IsAdmin
        {
            get { return m_IsAdmin; }
            set { m_IsAdmin = value; }
        }
        public bool IsAuthentifiedFromService
        {
            get { return m_IsAuthentifiedFromService; }
            set { m_IsAuthentifiedFromService = value; }
        }
        /// <summary>
        /// Reads straight through m_Rights with no try block, unlike the clause builders. Rights
        /// must therefore be assigned before this property is read.
        /// </summary>
        public bool UseLocalChannels
        {
            get { return m_Rights.UseLocalChannels; }
        }
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// Most clause builders below read their flags from this object: ViewAllPlay, ViewAllRec,
        /// ViewAllIngestRec, ContAllPlay, ContAllRec, UseLocalChannels and CanDo. They also read
        /// ClipMode and ChannelMode from it.
        /// </summary>
        public IDARights Rights
        {
            get { return m_Rights; }
            set { m_Rights = value; }
        }
      
        public List<int> ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }
        public List<IDAGroup> Groups
        {
            get { return m_Groups; }
            set { m_Groups = value; }
        }
        /// <summary>
        /// PlayerClause, PlayerNoHiLoClause and PlayerControlClause read this list when
        /// Rights.UseLocalChannels is set. Each entry contributes one serial-number/number pair to
        /// the generated OR list.
        /// </summary>
        public List<IDAPlayerItem> PlayerRessources
        {
            get { return m_PlayerRessources; }
            set { m_PlayerRessources = value; }
        }
        public List<uint> SourceItemsXTToControl
        {
            get { return m_SourceItemsXTToControl; }
            set { m_SourceItemsXTToControl = value; }
        }
        public List<uint> PlayersXTToControl
        {
            get { return m_PlayersXTToControl; }
            set { m_PlayersXTToControl = value; }
        }
        public List<uint> SourceItemsXTToVisu
        {
            get { return m_SourceItemsXTToVisu; }
            set { m_SourceItemsXTToVisu = value; }
        }
        public List<uint> PlayersXTToVisu
        {
            get { return m_PlayersXTToVisu; }
            set { m_PlayersXTToVisu = value; }
        }
        public IDAPlayerItem WorkstationChannel
        {
            get
            {
                return m_WorkstationChannel;
            }
            set
            {
                m_WorkstationChannel = value;
            }
        }
        public List<IDASourceItem> SourceItemRessources
        {
            get { return m_SourceItemRessources; }
            set { m_SourceItemRessources = value; }
        }
        public List<IDASourceItem> IngestSourceItemRessources
        {
            get { return m_IngestSourceItemRessources; }
            set { m_IngestSourceItemRessources = value; }
        }
        public List<int> StorageRessources
        {
            get { return m_StorageRessources; }
            set { m_StorageRessources = value; }
        }
        public bool IsAuthentified
        {
            get { return m_IsAuthentified; }
        }

        /// <summary>
        /// For a stand-alone user, returns " is null " in place of the user predicate. Otherwise it
        /// returns the m_sql_IN_UserID text as it stands. Either result is meant to follow a column
        /// name in a comparison.
        /// </summary>
        public string INVisiGroupID
        {
            get
            {
                if (m_StandAloneUser)
                {
                    return " is null ";
                }
                return m_sql_IN_UserID;
            }
        }

        /// <summary>
        /// Exposes the text that every group-based clause appends after "GroupID ". It must
        /// therefore supply the operator and operand that complete that comparison.
        /// </summary>
        public string Sql_IN_GroupID
        {
            get
            {
                return m_sql_IN_GroupID;
            }
        }

        /// <summary>
        /// Pure pass-through to Rights, so it throws if Rights is unset.
        /// </summary>
        public bool CanUseEndCue
        {
            get { return this.Rights.CanUseEndCue; }
        }

        public bool ForceDeleteClipEvenInPlaylist_Timeline
        {
            get { return this.Rights.ForceDeleteClipEvenInPlaylist_Timeline; }
        }

        /// <summary>
        /// Category under which every clause builder logs an exception before falling back to " 0=1
        /// ".
        /// </summary>
        private const string m_LogType = "UserManager";

        /// <summary>
        /// The value is stored in the Rights object rather than in this class, so it is shared with
        /// anything else holding that same object. Only AssetItemClauseWithAlias reads it.
        /// </summary>
        public CIPRemoteConstants.Mode ClipMode
        {
            get
            {
                return m_Rights.ClipMode;
            }
            set
            {
                m_Rights.ClipMode = value;
            }
        }

        /// <summary>
        /// Also stored in Rights. PlayerClause, SourceItemClause and PlayerControlClause compare it
        /// with ClipLink to decide whether to add a Mode filter.
        /// </summary>
        public CIPRemoteConstants.Mode ChannelMode
        {
            get
            {
                return m_Rights.ChannelMode;
            }
            set
            {
                m_Rights.ChannelMode = value;
            }
        }

        /// <summary>
        /// Limits a query on the Directory table to storages granted through NearLineGroupAccess.
        /// The resulting text is " Directory.StorageID IN (SELECT StorageID FROM
        /// NearLineGroupAccess WHERE UserID &lt;user predicate&gt; ) ".
        /// </summary>
        public string DirectoryClause
        {
            get
            {
                string l_Sql = "";
                try
                {
                    // The admin check comes first, so administrators bypass both the stand-alone
                    // rule and the user predicate.
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    else
                    {
                        l_Sql = " Directory.StorageID IN (SELECT StorageID FROM NearLineGroupAccess WHERE UserID ";
                        if (m_StandAloneUser) // if stand alone user, don't give access to directories
                        {
                            l_Sql += "is null ";
                        }
                        else
                        {
                            // The text is appended directly after "UserID ", so it must complete
                            // the comparison. The " ) " added next closes the subquery opened
                            // above.
                            l_Sql += m_sql_IN_UserID;
                        }
                        l_Sql += " ) ";
                        return l_Sql;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                // Reached only after an exception has been logged. The always-false " 0=1 " keeps
                // a failure from granting any directory.
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Same rule as DirectoryClause, but it tests Storage.ID. Use it when the query selects
        /// from Storage rather than from Directory.
        /// </summary>
        public string DirectoryClauseByStorage
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    else
                    {
                        l_Sql = " Storage.ID IN (SELECT StorageID FROM NearLineGroupAccess WHERE UserID ";
                        if (m_StandAloneUser) // if stand alone user, don't give access to directories
                        {
                            l_Sql += "is null ";
                        }
                        else
                        {
                            l_Sql += m_sql_IN_UserID;
                        }
                        l_Sql += " ) ";
                        return l_Sql;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Correlated form of the directory rule. A row passes only if NearLineGroupAccess has an
        /// entry for the StorageID of the row named by the alias. AssetItemClauseWithAlias uses it
        /// for file-type items.
        /// </summary>
        public string DirectoryClauseByAssetItem(string _AssetItemTableAlias)
        {
            string l_Sql = "";
            try
            {
                if (IsAdmin)
                {
                    // Access everything
                    return " 1=1 ";
                }
                else
                {
                    // The alias is inserted verbatim, so it must match a table or alias visible in
                    // the outer query. For alias "A", this produces
                    // "...NearLineGroupAccess.StorageID=A.StorageID AND UserID ...".
                    l_Sql = " EXISTS (SELECT 0 FROM NearLineGroupAccess WHERE NearLineGroupAccess.StorageID=" + _AssetItemTableAlias + ".StorageID AND UserID ";
                    if (m_StandAloneUser) // if stand alone user, don't give access to directories
                    {
                        l_Sql += "is null ";
                    }
                    else
                    {
                        l_Sql += m_sql_IN_UserID;
                    }
                    l_Sql += " ) ";
                    return l_Sql;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return " 0=1 ";
        }

        /// <summary>
        /// Player visibility without any Mode filter. The checks run in order: admin, then
        /// ViewAllPlay, then UseLocalChannels (an explicit list), and finally group grants in
        /// GroupPlayerRessource.
        /// </summary>
        public string PlayerNoHiLoClause
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (Rights.ViewAllPlay)
                    {
                        l_Sql = " 1=1 ";
                    }
                    else
                    {
                        if (Rights.UseLocalChannels)
                        {
                            // The list starts from "1=0" so that each entry can be added with " OR
                            // ". With an empty m_PlayerRessources the result is " ( 1=0 ) ", which
                            // matches no player.
                            l_Sql = " ( 1=0 ";
                            for (int i = 0; i < m_PlayerRessources.Count; i++)
                            {
                                // Example with two entries (serial 10, num 1) and (serial 10, num
                                // 2): the fragment becomes "( 1=0 OR (...LsmSerialNum = 10 AND
                                // ...Num = 1 ) OR (...LsmSerialNum = 10 AND ...Num = 2 ) )". If
                                // .Value throws for any entry, the whole clause falls back to "
                                // 0=1 ".
                                l_Sql = l_Sql + " OR (PlayerItem.LsmSerialNum = " + m_PlayerRessources[i].LsmSerialNum.Value + " AND PlayerItem.Num = " + m_PlayerRessources[i].Num.Value + " ) ";

                            }
                            l_Sql += ") ";
                        }
                        else
                        {
                            // A player is visible when any group matching the group predicate has
                            // a GroupPlayerRessource row with the same serial number and channel
                            // number.
                            l_Sql = " EXISTS(SELECT 0 FROM GroupPlayerRessource WHERE GroupPlayerRessource.PlayerSerialNum=PlayerItem.LsmSerialNum AND GroupPlayerRessource.PlayerNum = PlayerItem.Num AND GroupID " + m_sql_IN_GroupID + ") ";
                        }
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Same decision order as PlayerNoHiLoClause, but every branch except admin is followed by
        /// a PlayerItem.Mode filter when ChannelMode is not ClipLink.
        /// </summary>
        public string PlayerClause
        {
            get
            {
                string l_Sql = "";
                string l_SqlEndModeCondition = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    // ClipLink means no Mode filtering. Any other mode is cast to its byte value:
                    // if that byte were 2, the suffix would be " AND PlayerItem.Mode=2 ".
                    if (ChannelMode != CIPRemoteConstants.Mode.ClipLink)
                    {
                        l_SqlEndModeCondition = " AND PlayerItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                    }
                    if (Rights.ViewAllPlay)
                    {
                        // Even with ViewAllPlay the mode suffix still applies, so this branch
                        // returns all players only in ClipLink mode.
                        l_Sql = " 1=1 " + l_SqlEndModeCondition;
                    }
                    else
                    {
                        if (Rights.UseLocalChannels)
                        {
                            l_Sql = " ( 1=0 ";
                            for (int i = 0; i < m_PlayerRessources.Count; i++)
                            {
                                l_Sql = l_Sql + " OR (PlayerItem.LsmSerialNum = " + m_PlayerRessources[i].LsmSerialNum.Value + " AND PlayerItem.Num = " + m_PlayerRessources[i].Num.Value + " ) ";
                            }
                            // The OR list is closed before the mode suffix, so the Mode test
                            // applies to the whole list rather than only its last entry.
                            l_Sql = l_Sql + ") " + l_SqlEndModeCondition;
                        }
                        else
                        {
                            // The result has a top-level AND after the EXISTS. A caller combining
                            // it with OR must wrap it in parentheses.
                            l_Sql = " EXISTS(SELECT 0 FROM GroupPlayerRessource WHERE GroupPlayerRessource.PlayerSerialNum=PlayerItem.LsmSerialNum AND GroupPlayerRessource.PlayerNum = PlayerItem.Num AND GroupID " + m_sql_IN_GroupID + ") " + l_SqlEndModeCondition;
                        }
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Ingest visibility for block queries. Without ViewAllIngestRec, the condition is an
        /// EXISTS over the Source table that is limited to the sources of ingest source items
        /// granted to the user's groups.
        /// </summary>
        public string IngestSourceItemClauseForBlocks
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (Rights.ViewAllIngestRec)
                    {
                        // Access everything
                        l_Sql = " 1=1 ";
                    }
                    else
                    {
                        // The outer SELECT in this EXISTS refers to no column of the calling
                        // query's rows. The calling query therefore needs no particular table name
                        // for this clause.
                        l_Sql = " (EXISTS(SELECT 0 FROM Source WHERE Source.ID IN (SELECT SourceItem.SourceID FROM GroupIngestSourceItemRessource, SourceItem WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "))) ";
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Ingest visibility for queries over SourceItem. Grants come from
        /// GroupIngestSourceItemRessource rather than from GroupSourceItemRessource.
        /// </summary>
        public string IngestSourceItemClause
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    // With ViewAllIngestRec, source items of type Recorder_ASyncUDP pass without
                    // any grant. Items of every other type still need a grant row for one of the
                    // user's groups.
                    if (Rights.ViewAllIngestRec)
                    {
                        // Access everything
                        l_Sql = " ((SourceItem.Type=" + ((byte)CIPRemoteConstants.SourceItemType.Recorder_ASyncUDP) + " OR (  EXISTS(SELECT 0 FROM GroupIngestSourceItemRessource WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")))) ";
                    }
                    else
                    {
                        l_Sql = " (EXISTS(SELECT 0 FROM GroupIngestSourceItemRessource WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")) ";
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Source item visibility without a Mode filter. The shape is the same as
        /// IngestSourceItemClause, but it uses ViewAllRec and GroupSourceItemRessource.
        /// </summary>
        public string SourceItemNoHiLoClause
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql = " ((SourceItem.Type=" + ((byte)CIPRemoteConstants.SourceItemType.Recorder_ASyncUDP) + " OR (  EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")))) ";
                    }
                    else
                    {
                        l_Sql = " (EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")) ";
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Same rule as SourceItemNoHiLoClause plus a SourceItem.Mode filter when ChannelMode is
        /// not ClipLink.
        /// </summary>
        public string SourceItemClause
        {
            get
            {
                string l_Sql = "";
                string l_SqlEndModeCondition = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (ChannelMode != CIPRemoteConstants.Mode.ClipLink)
                    {
                        // The suffix is placed inside the outer parentheses of either branch
                        // below. The returned fragment stays a single parenthesized term.
                        l_SqlEndModeCondition = " AND SourceItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                    }
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql = " ((SourceItem.Type=" + ((byte)CIPRemoteConstants.SourceItemType.Recorder_ASyncUDP) + " OR (  EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "))) " + l_SqlEndModeCondition + " ) ";
                    }
                    else
                    {
                        l_Sql = " (EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ") " + l_SqlEndModeCondition + " ) ";
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Control rights for players. Its shape matches PlayerClause, with ContAllPlay in place of
        /// ViewAllPlay, and the group branch demands CanControl=1.
        /// </summary>
        public string PlayerControlClause
        {
            get
            {
                string l_Sql = "";
                string l_SqlEndModeCondition = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (ChannelMode != CIPRemoteConstants.Mode.ClipLink)
                    {
                        l_SqlEndModeCondition = " AND PlayerItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                    }

                    if (Rights.ContAllPlay)
                    {
                        l_Sql = " 1=1 " + l_SqlEndModeCondition;
                    }
                    else
                    {
                        // The local-channel list grants control of every listed player, since it
                        // has no CanControl test. The same list therefore gives identical results
                        // for view and control.
                        if (Rights.UseLocalChannels)
                        {
                            l_Sql = " ( 1=0 ";
                            for (int i = 0; i < m_PlayerRessources.Count; i++)
                            {
                                l_Sql = l_Sql + " OR (PlayerItem.LsmSerialNum = " + m_PlayerRessources[i].LsmSerialNum.Value + " AND PlayerItem.Num = " + m_PlayerRessources[i].Num.Value + " ) ";
                            }
                            l_Sql = l_Sql + ") " + l_SqlEndModeCondition;
                        }
                        else
                        {
                            l_Sql = " EXISTS(SELECT 0 FROM GroupPlayerRessource WHERE GroupPlayerRessource.PlayerSerialNum=PlayerItem.LsmSerialNum AND GroupPlayerRessource.PlayerNum = PlayerItem.Num AND GroupID " + m_sql_IN_GroupID + " AND CanControl=1) " + l_SqlEndModeCondition;
                        }
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }
        /// <summary>
        /// Control rights for source items, with no Mode filter. With ContAllRec, Recorder_ASyncUDP
        /// items pass outright. Every grant-based test requires CanControl=1 in
        /// GroupSourceItemRessource.
        /// </summary>
        public string SourceItemControlClause
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (Rights.ContAllRec)
                    {
                        // Access everything
                        l_Sql = " (SourceItem.Type=" + ((byte)CIPRemoteConstants.SourceItemType.Recorder_ASyncUDP) + " OR (  EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + " AND CanControl=1))) ";
                    }
                    else
                    {
                        l_Sql = " EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "  AND CanControl=1) ";
                    }
                    return l_Sql;
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        /// <summary>
        /// Shortcut for queries that use the bare table name AssetItem.
        /// </summary>
        public string AssetItemClause
        {
            get
            {
                return AssetItemClauseWithAlias("AssetItem");
            }
        }

        /// <summary>
        /// Asset visibility, built in three layers: a clip-mode suffix, a file-system suffix, and
        /// one of four right-level shapes chosen by CanDo on ViewRec. The levels are tried in order
        /// GroupRight, UserRight, NoRight, then none. The first level that passes decides the
        /// shape. The inner subqueries name the AssetItem table directly; only the outer
        /// comparisons and the suffixes use the alias.
        /// </summary>
        public string AssetItemClauseWithAlias(string _AssetItemTableAlias)
        {
            string l_Sql = "";
            string l_SqlEndModeCondition = "";
            string l_FileSystemCondition;
            try
            {
                if (IsAdmin)
                {
                    // Access everything
                    return " 1=1 ";
                }
                if (ClipMode != CIPRemoteConstants.Mode.ClipLink)
                {
                    // Here placeholder {2} is ClipLink and {1} is the current ClipMode. Assets
                    // stored in ClipLink mode therefore always pass, alongside those in the user's
                    // own mode. With ClipMode set to ClipLink, no Mode test is added.
                    l_SqlEndModeCondition = string.Format(" AND ({0}.Mode={2} OR {0}.Mode={1}) ", _AssetItemTableAlias, (int)ClipMode, (int)CIPRemoteConstants.Mode.ClipLink);
                }
                // Assets whose type is not LSM_ASyncFILE pass this suffix outright. File assets
                // must also pass DirectoryClauseByAssetItem on their StorageID. Admins returned
                // earlier, so that call never takes its admin branch here.
                l_FileSystemCondition = " AND (" + _AssetItemTableAlias + ".Type!=" + (byte) CIPRemoteConstants.AssetItemType.LSM_ASyncFILE +" OR " + DirectoryClauseByAssetItem(_AssetItemTableAlias) + ") ";
                if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.ViewRec, DARightLevel.GroupRight))
                {
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql += " 1=1 " + l_SqlEndModeCondition + l_FileSystemCondition;
                       
                    }
                    else
                    {
                        // The first UNION half admits every asset with a nonzero LsmID, a light
                        // flag, or file type. The second half admits assets with LsmID 0 that are
                        // not light and belong to a granted source item. Camera letters A to F map
                        // to SourceItem.Num 1 to 6, so camera 'C' matches Num 3. Any other letter
                        // yields NULL and never matches.
                        l_Sql += "(" + _AssetItemTableAlias + ".ID IN ((SELECT AssetItem.ID FROM AssetItem WHERE  (AssetItem.LsmID != 0 OR AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ")) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupID " + m_sql_IN_GroupID + ")  AND (LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    return l_Sql;
                }
                if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.ViewRec, DARightLevel.UserRight))
                {
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 OR AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE UserTree.ChildID = AssetItemAccess.UserID AND UserTree.ParentID " + m_sql_IN_UserID + " )) ) UNION (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + "))) " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    else
                    {
                        // Same first half as the ViewAllRec case. The second half keeps only
                        // LsmID-0, non-light clip-type assets tied to a granted source item
                        // through the camera-letter mapping.
                        l_Sql = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0  OR AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE UserTree.ChildID = AssetItemAccess.UserID AND UserTree.ParentID " + m_sql_IN_UserID + " )) ) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT GroupSourceItemRessource.SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ")  AND (AssetItem.LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    return l_Sql;
                }
                // At this level only access rows naming the user predicate itself count. UserTree
                // children are not consulted.
                if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.ViewRec, DARightLevel.NoRight))
                {
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE ((AssetItem.LsmID != 0 OR AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + ") ) UNION (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + "))) " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    else
                    {
                        l_Sql = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 OR AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + ") ) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ") AND (AssetItem.LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    return l_Sql;
                }
                else
                {
                    // This branch is reached when no ViewRec level passed. It grants only LsmID-0,
                    // non-light assets of type LSM_ASyncCLIP, all of them with ViewAllRec,
                    // otherwise only those tied to granted source items.
                    if (Rights.ViewAllRec)
                    {
                        // Access everything
                        l_Sql = " " + _AssetItemTableAlias + ".LsmID=0 AND ISNULL(" + _AssetItemTableAlias + ".IsLight,0)=0 AND " + _AssetItemTableAlias + ".Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + " " + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    else
                    {
                        l_Sql = " (" + _AssetItemTableAlias + ".LsmID = 0 AND " + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN (SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ") AND (AssetItem.LsmID = 0 AND ISNULL(AssetItem.IsLight,0)=0 AND AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncCLIP) + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))" + l_SqlEndModeCondition + l_FileSystemCondition;
                    }
                    return l_Sql;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Also reached if CanDo or any Rights getter throws. Access then collapses to no
            // assets.
            return " 0=1 ";
        }

        /// <summary>
        /// Delete rights over assets, always against the table name AssetItem, with no mode or
        /// file-system suffix. The levels are checked in the same order as in
        /// AssetItemClauseWithAlias, using the DeleteRec operation.
        /// </summary>
        public string AssetItemClauseWithDeleteRight
        {
            get
            {
                string l_Sql = "";
                try
                {
                    if (IsAdmin)
                    {
                        // Access everything
                        return " 1=1 ";
                    }
                    if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.DeleteRec, DARightLevel.GroupRight))
                    {
                        // Group level: any asset with a nonzero LsmID, a light flag or file type
                        // may be deleted. LsmID-0, non-light assets of other types are not
                        // covered.
                        l_Sql = l_Sql + " (AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") ";
                        return l_Sql;
                    }
                    if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.DeleteRec, DARightLevel.UserRight))
                    {
                        // User level: the asset also needs an AssetItemAccess row with
                        // IsProprio=1, for this user or one reached through UserTree.
                        l_Sql = l_Sql + " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " )) ))";
                        return l_Sql;
                    }
                    if (Rights.CanDo(DAElements.Node, (byte)DADIRECTORYOp.DeleteRec, DARightLevel.NoRight))
                    {
                        // No-right level: only the user's own IsProprio=1 access rows count.
                        l_Sql = l_Sql + "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.IsLight=1 or AssetItem.Type=" + ((byte)CIPRemoteConstants.AssetItemType.LSM_ASyncFILE) + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") )) ";
                        return l_Sql;
                    }
                    // None of the three DeleteRec levels passed, so nothing may be deleted.
                    return " 0=1 ";
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";
            }
        }

        #endregion

	}
}
