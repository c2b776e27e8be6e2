/*
 * Holds a user's profile, flags, groups and permitted resource lists, and turns them, together
 * with the attached Rights object, into SQL WHERE-clause fragments that the data managers splice
 * into their own queries to limit rows to what the user may see, control, update or delete. Each
 * clause member first returns the always-true " 1=1 " for admins. Otherwise it builds a predicate
 * from Rights flags, the channel or clip mode, and the prebuilt fragments m_sql_IN_UserID and
 * m_sql_IN_GroupID. Any exception is logged and turned into the always-false " 0=1 ", so a failure
 * hides rows rather than exposing them. The getters read those fragments, Rights and the player
 * list at call time, so these need to be filled in before a clause is requested.
 */
using System;
using System.Collections.Generic;


namespace UserManager
{
	public partial class CUser
	{
		byte m_Status;
        bool m_IsAdmin;
        bool m_IsAuthentifiedFromService;
        bool m_IsAuthentified;
        /// <summary>
        /// When true, the directory clauses and INVisiGroupID match the user column with "is null"
        /// instead of appending the user fragment.
        /// </summary>
        bool m_StandAloneUser;

        IpdDataObject.PlayerItem m_WorkstationChannel; //channel on which monitor is connected at Workstation, used by windows of IP Control

		List<CAccessType> m_LastAccessType;
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }

        }
        public System.Guid UserGuid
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
        public string Email
        {
            get { return m_Email; }
            set { m_Email = value; }
        }





        /// <summary>
        /// Checked first by every clause member; true short-circuits to " 1=1 ", so Rights, modes
        /// and resource lists are ignored for admins.
        /// </summary>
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
        /// When this Rights flag is set, PlayerClause and PlayerControlClause list the user's own
        /// PlayerRessources entries instead of joining GroupPlayerRessource.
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
        /// Source of every permission flag and of ClipMode and ChannelMode; the clause getters read
        /// it each time they are called, so replacing it changes the next clause built.
        /// </summary>
        public CRights Rights
        {
            get
            {
                return m_Rights;
            }
            set
            {
                m_Rights = value;
            }
        }

        public System.Collections.ArrayList ListID
        {
            get { return m_ListID; }
            set { m_ListID = value; }
        }

        //user groups
        public List<CGroup> Groups
        {
            get
            {
                return m_Groups;
            }
            set
            {
                m_Groups = value;
            }
        }

        //ressources pour la lecture dans la changement de bins
        public List<IpdDataObject.PlayerItem> PlayerRessources
        {
            get
            {
                return m_PlayerRessources;
            }
            set
            {
                m_PlayerRessources = value;
            }
        }

        //ressources pour les video wall
        public List<int> SourceItemsXTToControl
        {
            get
            {
                return m_SourceItemsXTToControl;
            }
            set
            {
                m_SourceItemsXTToControl = value;
            }
        }

        public List<int> PlayersXTToControl
        {
            get
            {
                return m_PlayersXTToControl;
            }
            set
            {
                m_PlayersXTToControl = value;
            }
        }

        public List<int> SourceItemsXTToVisu
        {
            get
            {
                return m_SourceItemsXTToVisu;
            }
            set
            {
                m_SourceItemsXTToVisu = value;
            }
        }

        public List<int> PlayersXTToVisu
        {
            get
            {
                return m_PlayersXTToVisu;
            }
            set
            {
                m_PlayersXTToVisu = value;
            }
        }

        public IpdDataObject.PlayerItem WorkstationChannel
        {
            get { return m_WorkstationChannel; }
            set { m_WorkstationChannel = value; }
        }

        //ressources pour les enregistements :Usefull for multiple channel recording
        public List<IpdDataObject.SourceItem> SourceItemRessources
        {
            get
            {
                return m_SourceItemRessources;
            }
            set
            {
                m_SourceItemRessources = value;
            }
        }

        //ressources pour les ingest log
        public List<IpdDataObject.SourceItem> IngestSourceItemRessources
        {
            get
            {
                return m_IngestSourceItemRessources;
            }
            set
            {
                m_IngestSourceItemRessources = value;
            }
        }


        //ressources pour les grab to file
        public List<int> StorageRessources
        {
            get
            {
                return m_StorageRessources;
            }
            set
            {
                m_StorageRessources = value;
            }
        }



        /// <summary>
        /// No setter, so m_IsAuthentified can only change from inside CUser.
        /// </summary>
        public bool IsAuthentified { get { return m_IsAuthentified; } }


        /// <summary>
        /// Yields a fragment meant to follow a column name directly: m_sql_IN_UserID for normal
        /// users, or " is null " for stand-alone users, so that "UserID" + " is null " matches rows
        /// with no user.
        /// </summary>
        public string INVisiGroupID
        {
            get 
            {
                if (!m_StandAloneUser)
                {
                    return m_sql_IN_UserID;
                }
                else
                {
                    return " is null "; 
                }
            
            }
        }

        public bool CanDoGrabToFile
        {
            get { return Rights.CanGrabToFile; }
        }

        /// <summary>
        /// Group fragment spliced right after "GroupID" in the resource clauses; unlike
        /// INVisiGroupID it has no stand-alone case.
        /// </summary>
        public string Sql_IN_GroupID
        {
            get { return m_sql_IN_GroupID; }
        }

        public bool CanUseEndCue   //possibilty to use endcue for timeline channel
        {
            get { return Rights.CanUseEndCue; }
        }
        public bool ForceDeleteClipEvenInPlaylist_Timeline   // possibility to remove clips of timeline playlist, even if this clips are in playlist
        {
            get { return Rights.ForceDeleteClipEvenInPlaylist_Timeline; }
        }

        /// <summary>
        /// Stored on the Rights object rather than in CUser; AssetItemClauseWithAlias filters on
        /// AssetItem.Mode by this value unless it is play_clip_and_timeline.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.Mode ClipMode
        {
            get { return m_Rights.ClipMode; }
            set { m_Rights.ClipMode = value; }
        }

        /// <summary>
        /// Also stored on Rights; PlayerClause, PlayerControlClause and SourceItemClause filter on
        /// the Mode column by this value unless it is play_clip_and_timeline.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.Mode ChannelMode
        {
            get { return m_Rights.ChannelMode; }
            set { m_Rights.ChannelMode = value; }
        }

//--------------------------------------------------------------
//SQL clause ---> gere par le manager user
//--->chaque manager link a la base a besoin d'un user manager
//pour acceder aux conditions en sql sur les acces !!!
//--------------------------------------------------------------
        public string DirectoryClause
        {
            get
            {

				string AdditionnalCondition = "";
				try
				{
					// " 1=1 " is always true, so when the caller ANDs it into a query, no rows are
					// filtered out.
					if (IsAdmin)
						return " 1=1 ";

                    // Directories are stored as a nested set. A row passes if it is the root
                    // directory of a Type=3 storage the user has NearLineGroupAccess to, or if its
                    // Left and Right fall strictly inside that directory's bounds, which makes it
                    // a descendant. Example: an allowed directory with Left 10 and Right 20 admits
                    // a child with Left 12 and Right 13, but not a row with Left 25.
                    AdditionnalCondition = " Directory.ID IN (SELECT Directory.ID ";
                    AdditionnalCondition += " FROM Directory, ";
                    AdditionnalCondition += " (SELECT ID, [Left],[Right]  ";
                    AdditionnalCondition += " FROM Directory ";
                    AdditionnalCondition += " WHERE ID IN( ";
                    AdditionnalCondition += " SELECT DirectoryID FROM Storage  ";
                    AdditionnalCondition += " WHERE Type=3 AND ID IN (SELECT StorageID FROM NearLineGroupAccess WHERE UserID ";
                    // The UserID comparison is completed here: stand-alone users match access rows
                    // whose UserID is null, and other users get the user fragment appended as it
                    // stands.
                    if (m_StandAloneUser)
                    {
                        AdditionnalCondition += "is null ";
                    }
                    else
                    {
                        AdditionnalCondition += m_sql_IN_UserID;
                    }

                    AdditionnalCondition += " ) ";
                    AdditionnalCondition += " ) ";
                    AdditionnalCondition += " ) dir2 ";
                    AdditionnalCondition += " WHERE Directory.ID = dir2.ID ";
                    AdditionnalCondition += " OR (Directory.[Left]>dir2.[Left] AND Directory.[Right]<dir2.[Right]))";
			
					return AdditionnalCondition;
				}
				catch (Exception e)
				{
					// Any exception is logged and execution falls through to " 0=1 ", which
					// matches no row, so a failed build hides everything instead of showing
					// everything.
					Log.CLog.Log.AddException(m_LogType, e);
				}
				return " 0=1 ";

				
            }
        }
		/// <summary>
		/// Same access test as DirectoryClause, but aimed at the Storage table itself, with no
		/// storage Type restriction and no directory hierarchy walk.
		/// </summary>
		public string DirectoryClauseByStorage
		{
			get
			{

				string AdditionnalCondition = "";
				try
				{
					if (IsAdmin)
						return " 1=1 ";

					AdditionnalCondition = " Storage.ID IN (SELECT StorageID FROM NearLineGroupAccess WHERE UserID ";
					if (m_StandAloneUser)
					{
						AdditionnalCondition += "is null ";
					}
					else
					{
						AdditionnalCondition += m_sql_IN_UserID;
					}
					AdditionnalCondition += " ) ";

					return AdditionnalCondition;
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				return " 0=1 ";


			}
		}

		/// <summary>
		/// Correlated EXISTS against the caller's alias, so the fragment only works inside a query
		/// where that alias names a table with a StorageID column. AssetItemClauseWithAlias uses it
		/// to gate SOURCEITEM_MULTI items by storage access.
		/// </summary>
		public string DirectoryClauseByAssetItem(string _AssetItemTableAlias)
		{

			string AdditionnalCondition = "";
			try
			{
				if (IsAdmin)
					return " 1=1 ";

				AdditionnalCondition = " EXISTS (SELECT 0 FROM NearLineGroupAccess WHERE NearLineGroupAccess.StorageID="+_AssetItemTableAlias+".StorageID AND UserID ";
				if (m_StandAloneUser)
				{
					AdditionnalCondition += "is null ";
				}
				else
				{
					AdditionnalCondition += m_sql_IN_UserID;
				}
				AdditionnalCondition += " ) ";

				return AdditionnalCondition;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			return " 0=1 ";


		}

        public string PlayerClause
        {
            get
            {

                string m_AdditionnalCondition = "";
                string additionnalConditionByMode = "";


                try
                {
                    if (IsAdmin)
                        return " 1=1 ";


                    // Any mode other than play_clip_and_timeline restricts players to that mode's
                    // byte value; play_clip_and_timeline adds no mode filter at all.
                    if (ChannelMode != RenlaNix.CIPRemoteConstants.Mode.play_clip_and_timeline)
                    {
                        additionnalConditionByMode = " AND PlayerItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                    }
                                       
                    // ViewAllPlay admits every player, but the mode filter still applies.
                    if (Rights.ViewAllPlay)
                    {
                        m_AdditionnalCondition = " 1=1 " + additionnalConditionByMode;
                    }
                    else
                    {
                        if (Rights.UseLocalChannels)
                        {
                            // Starting with 1=0 keeps the OR chain valid for any list length; with
                            // no resources the group is "( 1=0 )" and matches nothing. Example:
                            // resources (serial 7, num 1) and (serial 7, num 2) give "( 1=0 OR
                            // (PlayerItem.LsmSerialNum = 7 AND PlayerItem.Num = 1 ) OR
                            // (PlayerItem.LsmSerialNum = 7 AND PlayerItem.Num = 2 ) )" followed by
                            // the mode filter.
                            m_AdditionnalCondition = " ( 1=0 ";
                            for (int i = 0; i < m_PlayerRessources.Count; i++)
                            {
                                m_AdditionnalCondition += " OR (PlayerItem.LsmSerialNum = " + m_PlayerRessources[i].LsmSerialNum.Value + " AND PlayerItem.Num = " + m_PlayerRessources[i].Num.Value + " ) ";
                            }
                            m_AdditionnalCondition += ") " + additionnalConditionByMode;
                        }
                        else
                        {
                            // Without local channels, a player is visible when any of the user's
                            // groups has a GroupPlayerRessource row for its serial number and
                            // channel number.
                            m_AdditionnalCondition = " EXISTS(SELECT 0 FROM GroupPlayerRessource WHERE GroupPlayerRessource.PlayerSerialNum=PlayerItem.LsmSerialNum AND GroupPlayerRessource.PlayerNum = PlayerItem.Num AND GroupID " + m_sql_IN_GroupID + ") " + additionnalConditionByMode;
                        }
                       
                    }
                    return m_AdditionnalCondition;

                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";


            }
        }

        /// <summary>
        /// Variant of IngestSourceItemClause that tests the ingest grants through an EXISTS over
        /// Source rows instead of comparing against the outer SourceItem.ID. With ViewAllIngestRec,
        /// SOURCEITEM_MULTI items pass as well. No mode filter is added.
        /// </summary>
        public string IngestSourceItemClauseForBlocks
        {
            get
            {

                string AdditionnalCondition = "";

                try
                {
                    if (IsAdmin)
                        return " 1=1 ";

                    if (Rights.ViewAllIngestRec)
                        AdditionnalCondition = " ((SourceItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + " OR (  EXISTS(SELECT 0 FROM Source WHERE Source.ID IN (SELECT SourceItem.SourceID FROM GroupIngestSourceItemRessource, SourceItem WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "))))) ";
                    else
                        AdditionnalCondition = " (EXISTS(SELECT 0 FROM Source WHERE Source.ID IN (SELECT SourceItem.SourceID FROM GroupIngestSourceItemRessource, SourceItem WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "))) ";


                    return AdditionnalCondition;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";


            }
        }

        /// <summary>
        /// A SourceItem passes when any of the user's groups has a GroupIngestSourceItemRessource
        /// row for its ID. ViewAllIngestRec also admits every SOURCEITEM_MULTI item. Unlike
        /// SourceItemClause, ChannelMode is not applied.
        /// </summary>
        public string IngestSourceItemClause
        {
            get
            {

                string AdditionnalCondition = "";

                try
                {
                    if (IsAdmin)
                        return " 1=1 ";

                    if (Rights.ViewAllIngestRec)
                        AdditionnalCondition = " ((SourceItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + " OR (  EXISTS(SELECT 0 FROM GroupIngestSourceItemRessource WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")))) ";
                    else
                        AdditionnalCondition = " (EXISTS(SELECT 0 FROM GroupIngestSourceItemRessource WHERE GroupIngestSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ")) ";


                    return AdditionnalCondition;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
                return " 0=1 ";


            }
        }

        /// <summary>
        /// Recording-side counterpart of PlayerClause, driven by GroupSourceItemRessource grants.
        /// ViewAllRec additionally admits every SOURCEITEM_MULTI item.
        /// </summary>
        public string SourceItemClause
        {
            get
            {
                string AdditionnalCondition = "";
                string additionnalConditionByMode = "";

                try
                {
                if (IsAdmin)
                    return " 1=1 ";

                // The mode filter is appended inside the outer parentheses, so with ViewAllRec it
                // constrains both the SOURCEITEM_MULTI alternative and the group-grant
                // alternative.
                if (ChannelMode != RenlaNix.CIPRemoteConstants.Mode.play_clip_and_timeline)
                {
                    additionnalConditionByMode = " AND SourceItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                }


                if (Rights.ViewAllRec)
                    AdditionnalCondition = " ((SourceItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + " OR (  EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "))) " + additionnalConditionByMode + " ) ";
                else
                    AdditionnalCondition = " (EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + ") " + additionnalConditionByMode + " ) ";


						return AdditionnalCondition;
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				return " 0=1 ";

				
            }
        }

		/// <summary>
		/// Same shape as PlayerClause, but gated by ContAllPlay, and group grants count only when
		/// CanControl=1. The local-channel list is the same one used for viewing, so a local
		/// channel the user can see is also one they can control.
		/// </summary>
		public string PlayerControlClause
        {
            get
            {
                string AdditionnalConditionByMode = "";

                string m_AdditionnalCondition = "";


			
				try
				{
					if (IsAdmin)
						return " 1=1 ";



                    // The same mode rule as PlayerClause: every mode except play_clip_and_timeline
                    // limits PlayerItem.Mode to its byte value.
                    if (ChannelMode != RenlaNix.CIPRemoteConstants.Mode.play_clip_and_timeline)
                    {
                        AdditionnalConditionByMode = " AND PlayerItem.Mode=" + ((byte)ChannelMode).ToString() + " ";
                    }
					
					if (Rights.ContAllPlay)
						m_AdditionnalCondition = " 1=1 " + AdditionnalConditionByMode;
					else
					{
                        if (Rights.UseLocalChannels)
                        {
                            m_AdditionnalCondition = " ( 1=0 ";
                            for (int i = 0; i < m_PlayerRessources.Count; i++)
                            {
                                m_AdditionnalCondition += " OR (PlayerItem.LsmSerialNum = " + m_PlayerRessources[i].LsmSerialNum.Value + " AND PlayerItem.Num = " + m_PlayerRessources[i].Num.Value + " ) ";
                            }
                            m_AdditionnalCondition += ") " + AdditionnalConditionByMode;
                        }
                        else
                        {
                            m_AdditionnalCondition = " EXISTS(SELECT 0 FROM GroupPlayerRessource WHERE GroupPlayerRessource.PlayerSerialNum=PlayerItem.LsmSerialNum AND GroupPlayerRessource.PlayerNum = PlayerItem.Num AND GroupID " + m_sql_IN_GroupID + " AND CanControl=1) " + AdditionnalConditionByMode;
                        }
                    

					}
					return m_AdditionnalCondition;

				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				return " 0=1 ";

				
            }
        }

		/// <summary>
		/// Control counterpart of SourceItemClause: ContAllRec admits SOURCEITEM_MULTI items, group
		/// grants need CanControl=1, and no mode filter is applied.
		/// </summary>
		public string SourceItemControlClause
        {
            get
            {
                string AdditionnalCondition = "";

                try
                {
                if (IsAdmin)
                    return " 1=1 ";



                if (Rights.ContAllRec)
                    AdditionnalCondition = " (SourceItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + " OR (  EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + " AND CanControl=1))) ";
                else
                    AdditionnalCondition = " EXISTS(SELECT 0 FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.SourceItemID=SourceItem.ID  AND GroupID " + m_sql_IN_GroupID + "  AND CanControl=1) ";

                return AdditionnalCondition;

				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				return " 0=1 ";

				
            }
        }

		/// <summary>
		/// Convenience form for queries where the asset-item table is referenced under its own
		/// name.
		/// </summary>
		public string AssetItemClause
		{
			get
			{
				return AssetItemClauseWithAlias("AssetItem");
			}
		}

        /// <summary>
        /// Tiers are tested in order, All, Group and then User, via Rights.CanDo on Asset_Item with
        /// 64; the first granted tier decides the clause. With none granted, only LsmID 0 band
        /// elements can be reached. Every branch ends with the clip-mode filter and CondForBlock.
        /// Inner subqueries name AssetItem directly; only the outer ID comparison uses the alias.
        /// </summary>
        public string AssetItemClauseWithAlias(string _AssetItemTableAlias)
        {
            string AdditionnalCondition = "";
            string ConditionByMode = "";

            try
            {
                if (IsAdmin)
                    return " 1=1 ";

                // Any clip mode other than play_clip_and_timeline restricts rows to that mode's
                // byte value on the aliased table.
                if (ClipMode != RenlaNix.CIPRemoteConstants.Mode.play_clip_and_timeline)
                    ConditionByMode = " AND " + _AssetItemTableAlias + ".Mode=" + ((byte)ClipMode) + " ";


                // Lets every non-SOURCEITEM_MULTI row through, and requires SOURCEITEM_MULTI rows
                // to live in a storage the user has NearLineGroupAccess to.
                string CondForBlock = " AND (" + _AssetItemTableAlias + ".Type!=" + ((byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI) + " OR " + DirectoryClauseByAssetItem(_AssetItemTableAlias) + ") ";

                if (Rights.CanDo(Elements.Asset_Item, 64, RightLevel.All))
                {
                    // With ViewAllRec, every row passes apart from the mode and block filters.
                    // Otherwise, items with LsmID not 0 or of type SOURCEITEM_MULTI pass, plus
                    // LsmID 0 items whose camera source item is granted to the user's groups. The
                    // CASE maps camera letters A through F to 1 through 6. Example: an LsmID 0
                    // item on camera 'C' with LsmSerialNum 5 needs a granted source item with
                    // serial 5 and number 3; any other letter yields NULL and matches nothing.
                    if (Rights.ViewAllRec)
                        AdditionnalCondition = " 1=1 " + ConditionByMode + CondForBlock;
                    else
                        AdditionnalCondition = "(" + _AssetItemTableAlias + ".ID IN ((SELECT AssetItem.ID FROM AssetItem WHERE  (AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ")) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupID " + m_sql_IN_GroupID + ")  AND (LsmID = 0 AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + ConditionByMode + CondForBlock;
                    return AdditionnalCondition;
                }

                // Items with LsmID not 0 or of type SOURCEITEM_MULTI need an AssetItemAccess row
                // for the user, or for any user listed as the user's child in UserTree. LsmID 0
                // band elements are all admitted with ViewAllRec; otherwise only those whose
                // camera source item is granted to the user's groups.
                if (Rights.CanDo(Elements.Asset_Item, 64, RightLevel.Group))
                {
                    if (Rights.ViewAllRec)
                        AdditionnalCondition = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE UserTree.ChildID = AssetItemAccess.UserID AND UserTree.ParentID " + m_sql_IN_UserID + " )) ) UNION (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.LsmID = 0 AND AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + "))) " + ConditionByMode + CondForBlock;
                    else
                        AdditionnalCondition = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE UserTree.ChildID = AssetItemAccess.UserID AND UserTree.ParentID " + m_sql_IN_UserID + " )) ) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT GroupSourceItemRessource.SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ")  AND (AssetItem.LsmID = 0 AND AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + ConditionByMode + CondForBlock;
                    return AdditionnalCondition;
                }


                // Same as the Group tier, but only the user's own AssetItemAccess rows count;
                // UserTree children are not included.
                if (Rights.CanDo(Elements.Asset_Item, 64, RightLevel.User))
                {
                    if (Rights.ViewAllRec)
                        AdditionnalCondition = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + ") ) UNION (SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.LsmID = 0 AND AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + "))) " + ConditionByMode + CondForBlock;
                    else
                        AdditionnalCondition = "(" + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.AssetItemID = AssetItem.ID AND (AssetItemAccess.UserID  " + m_sql_IN_UserID + ") ) UNION (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN( SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ") AND (AssetItem.LsmID = 0 AND AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))) " + ConditionByMode + CondForBlock;
                    return AdditionnalCondition;
                }

                // No tier granted: only LsmID 0 band elements remain. All of them pass with
                // ViewAllRec; otherwise only those whose camera source item is granted to the
                // user's groups.
                if (Rights.ViewAllRec)
                    AdditionnalCondition = " " + _AssetItemTableAlias + ".LsmID=0 AND " + _AssetItemTableAlias + ".Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + " " + ConditionByMode + CondForBlock;
                else
                    AdditionnalCondition = " (" + _AssetItemTableAlias + ".LsmID = 0 AND " + _AssetItemTableAlias + ".ID IN (SELECT AssetItem.ID FROM AssetItem,SourceItem WHERE SourceItem.ID IN (SELECT SourceItemID FROM GroupSourceItemRessource WHERE GroupSourceItemRessource.GroupID " + m_sql_IN_GroupID + ") AND (AssetItem.LsmID = 0 AND AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.BAND_ELEMENT + " AND SourceItem.LsmSerialNum=AssetItem.LsmSerialNum AND SourceItem.Num = CASE AssetItem.Camera WHEN 'A' THEN CAST(1 AS tinyint) WHEN 'B' THEN CAST(2 AS tinyint) WHEN 'C' THEN CAST(3 AS tinyint) WHEN 'D' THEN CAST(4 AS tinyint) WHEN 'E' THEN CAST(5 AS tinyint) WHEN 'F' THEN CAST(6 AS tinyint) END)))" + ConditionByMode + CondForBlock;

                return AdditionnalCondition;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return " 0=1 ";


        }

        /// <summary>
        /// Checks CanDo on Asset_Item with 4, tier by tier. Below the All tier, only
        /// AssetItemAccess rows with IsProprio=1 count. Unlike AssetItemClauseWithAlias, it has no
        /// mode or storage filter and hard-codes the AssetItem table name.
        /// </summary>
        public string AssetItemClauseWithDeleteRight
        {
            get
            {
                string AdditionnalCondition = "";

                try
                {
                if (IsAdmin)
                    return " 1=1 ";

                if (Rights.CanDo(Elements.Asset_Item, 4, RightLevel.All))
                {
                    // Even at the All tier, LsmID 0 items that are not SOURCEITEM_MULTI never
                    // match, so they cannot be selected for deletion through this clause.
                    AdditionnalCondition += " (AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") ";
                    return AdditionnalCondition;						
                }
                else
                    if (Rights.CanDo(Elements.Asset_Item, 4, RightLevel.Group))
                    {
                        // Owned rows of the user, or of any user who is the user's child in
                        // UserTree, qualify.
                        AdditionnalCondition += " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " )) ))";
                        return AdditionnalCondition;
                    }

                    else
                        if (Rights.CanDo(Elements.Asset_Item, 4, RightLevel.User))
                        {
                            // Only rows the user owns directly qualify.
                            AdditionnalCondition += "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") )) ";
                            return AdditionnalCondition;

                        }
                        else
                            AdditionnalCondition = " 0=1 ";
				
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				// Reached both when no tier applies and after a logged exception; either way the
				// clause matches nothing.
				return " 0=1 ";

                
            }
        }

        /// <summary>
        /// Same tiers and ownership rules as AssetItemClauseWithDeleteRight, but checked through
        /// CanDo on Asset_Item with 2.
        /// </summary>
        public string AssetItemClauseWithUpdateRight
        {
            get
            {
                string AdditionnalCondition = "";

                try
                {
                if (IsAdmin)
                    return " 1=1 ";

                if (Rights.CanDo(Elements.Asset_Item, 2, RightLevel.All))
                {
                    // At the All tier, as with deletion, LsmID 0 items that are not
                    // SOURCEITEM_MULTI are left out.
                    AdditionnalCondition += " (AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") ";
                    return AdditionnalCondition;
                }
                else
                    if (Rights.CanDo(Elements.Asset_Item, 2, RightLevel.Group))
                    {
                        // Owned rows of the user, or of the user's UserTree children, qualify.
                        AdditionnalCondition += " AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + "  OR EXISTS(SELECT 0 FROM UserTree WHERE ChildID = UserID AND ParentID " + m_sql_IN_UserID + " )) ))";
                        return AdditionnalCondition;
                    }

                    else
                        if (Rights.CanDo(Elements.Asset_Item, 2, RightLevel.User))
                        {
                            AdditionnalCondition += "AssetItem.ID IN (SELECT AssetItem.ID FROM AssetItem,AssetItemAccess WHERE  ((AssetItem.LsmID != 0 or AssetItem.Type=" + (byte)RenlaNix.CIPRemoteConstants.ChannelType.SOURCEITEM_MULTI + ") AND AssetItemAccess.IsProprio=1 AND AssetItemAccess.AssetItemID = AssetItem.ID AND (UserID  " + m_sql_IN_UserID + ") )) ";
                            return AdditionnalCondition;

                        }
                        else
                            AdditionnalCondition = " 0=1 ";
				
				}
				catch (Exception e)
				{
					Log.CLog.Log.AddException(m_LogType, e);
				}
				// Reached when no tier applies or after a logged exception; the clause matches no
				// rows.
				return " 0=1 ";

			}
		}

	}
}
