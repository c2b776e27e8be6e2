/*
 * Loads one user's profile, group-based resources and position in the user hierarchy from the
 * remote database into this User's fields, and also offers a password change and a merge of two
 * users. LoadUserInfo reads the Users row first, and only when that row exists does it load the
 * groups and turn their IDs into an IN list. That list is used to gather player, source item,
 * storage and ingest resources, with whole-XT selections expanded into their channels or source
 * items. It then records parent users from UserTree, may take linked channels from a local
 * ChannelManagement.config and write them back to the user's own group, and finally reads the
 * user's Guid. Every query reuses one SqlDataReader variable that must be closed before the next
 * Select, and the finally block closes and logs any reader left open. simpleOr combines the lists
 * of two users into a new User that keeps this user's ID and Name.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    partial class User : IDAUserPrivate, IDAUser
    {
        /// <summary>
        /// Loads the DBuser information.
        /// </summary>
        /// <param name="_StartupPath">The _ startup path.</param>
        /// <returns></returns>
        public ReturnCode LoadUserInfo(string _StartupPath, IInfraRemoteDb ipRemoteDb)
        {
            // rCode ends OK only when the Users select succeeds, a non-deleted row with this ID is
            // read and no exception reaches the outer catch. Failed resource queries later on
            // leave it OK, and the Guid query never changes it. _StartupPath is used only to
            // locate ChannelManagement.config.
            ReturnCode rCode;
            SqlDataReader dataReader = null;
            try
            {
                // The reads below use ordinals 0 to 15 in exactly this column order, so adding or
                // moving a column means renumbering every GetXxx call. Rows whose status is
                // Deleted are excluded through @2.
                string sql = "SELECT Login, Name, IsAdmin, Language, Surname, Job, OfficePhone, OfficeExt, OfficeLocation, PrivatePhone, PrivateMobile, PrivateAddress, AdditionnalInfo, Email, Type, Status " +
                             "from Users WHERE ID = @1 and Status != @2";
                // m_ID is bound to @1 and the Deleted status byte to @2; the select hands back the
                // open reader through the ref parameter.
                rCode = ipRemoteDb.Select(ref dataReader, sql, m_ID, (byte)DAUsersStatus.Deleted);

                // Because of the short-circuit &&, Read is called only when the select succeeded.
                // An empty result (an unknown or deleted ID) makes ok false, so the method ends
                // NOT_OK, though the Guid query below still runs.
                bool ok = (rCode == ReturnCode.OK) && dataReader.Read();
                if (!ok)
                    rCode = ReturnCode.NOT_OK;
                if (ok)
                {
                    
                    // The user's own ID goes into m_ListID first; parent IDs from UserTree are
                    // appended later, and the whole list becomes m_sql_IN_UserID.
                    m_ListID.Add(m_ID);
                    // Optional columns are copied only when not NULL, so a NULL leaves the field
                    // holding whatever value it already had.
                    if (!dataReader.IsDBNull(0))
                    {
                        m_Login = dataReader.GetString(0);
                    }
                    if (!dataReader.IsDBNull(1))
                    {
                        m_Name = dataReader.GetString(1);
                    }
                    if (!dataReader.IsDBNull(2))
                    {
                        m_IsAdmin = dataReader.GetBoolean(2);
                    }

                    if (!dataReader.IsDBNull(3))
                    {
                        m_Language = dataReader.GetString(3);
                    }

                    // This check runs after the read, so a NULL column, an empty string and a
                    // field that was never set all fall back to English.
                    if (string.IsNullOrEmpty(m_Language))
                    {
                        m_Language = "English";
                    }

                    if (!dataReader.IsDBNull(4))
                    {
                        m_Surname = dataReader.GetString(4);
                    }

                    if (!dataReader.IsDBNull(5))
                    {
                        m_Job = dataReader.GetString(5);
                    }

                    if (!dataReader.IsDBNull(6))
                    {
                        m_OfficePhone = dataReader.GetString(6);
                    }

                    if (!dataReader.IsDBNull(7))
                    {
                        m_OfficeExt = dataReader.GetString(7);
                    }

                    if (!dataReader.IsDBNull(8))
                    {
                        m_OfficeLocation = dataReader.GetString(8);
                    }

                    if (!dataReader.IsDBNull(9))
                    {
                        m_PrivatePhone = dataReader.GetString(9);
                    }

                    if (!dataReader.IsDBNull(10))
                    {
                        m_PrivateMobile = dataReader.GetString(10);
                    }

                    if (!dataReader.IsDBNull(11))
                    {
                        m_PrivateAddress = dataReader.GetString(11);
                    }

                    if (!dataReader.IsDBNull(12))
                    {
                        m_AdditionnalInfo = dataReader.GetString(12);
                    }

                    if (!dataReader.IsDBNull(13))
                    {
                        m_Email = dataReader.GetString(13);
                    }

                    // Type and Status are read without a NULL check; a NULL in either makes
                    // GetByte throw, which the outer catch logs and turns into NOT_OK.
                    m_Type = dataReader.GetByte(14);
                    m_Status = dataReader.GetByte(15);

                }
                // The reader has to be closed before the next Select reuses this variable. Setting
                // it to null also stops the finally block from reporting it as left open.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }

                // Everything from here down to the inner catch depends on the user row having been
                // found.
                if (ok)
                {
                    // m_Groups is read right after this call, so the groups must be loaded before
                    // the IN list is built.
                    this.LoadGroups(m_ID);

                    // Builds the tail of an SQL IN list that is appended after IN(-1 in the
                    // player, source item, storage and ingest queries. Each group ID gets a
                    // leading comma and a closing parenthesis ends the list. For groups 3 and 7
                    // the tail is ,3,7) which gives IN(-1,3,7). With no groups the tail is just ),
                    // giving IN(-1), so the list is never empty.
                    var m_sql_IN_GroupID = "";
                    for (int i = 0; i < m_Groups.Count; i++)
                    {
                        m_sql_IN_GroupID += "," + m_Groups[i].ID;
                    }
                    m_sql_IN_GroupID += ")";

                    // Gets the new DAPlayersRessources.
                    
                    if (!this.Rights.UseLocalChannels)
                    {
                        // Player resources come from the database only when the user does not use
                        // local channels. Rows are first buffered in listPlayers so that the
                        // reader is closed before the expansion loop runs.
                        var listPlayers = new List<DAGroupPlayerRessource>();
                        // Joins each group's player grant to its PlayerItem row on serial number
                        // and channel number. GroupID is kept for each row because the visu-only
                        // check later needs it.
                        sql = " SELECT PlayerSerialNum, PlayerNum, CanControl, Name, AllXTSelectedToControl,AllXTSelectedToVisu, GroupID FROM GroupPlayerRessource, PlayerItem WHERE LsmSerialNum=PlayerSerialNum AND  Num=PlayerNum AND GroupID IN(-1" + m_sql_IN_GroupID;
                        if (ipRemoteDb.Select(ref dataReader, sql) == ReturnCode.OK)
                        {
                            // Every column is optional; a NULL leaves the matching nullable
                            // property of the intermediate object unset.
                            while (dataReader.Read())
                            {
                                var intermediate = new DAGroupPlayerRessource();
                                
                                if (!dataReader.IsDBNull(0))
                                {
                                    // The serial is read as a database int and cast to uint, the
                                    // serial type that player items use.
                                    intermediate.PlayerSerialNum = (uint) dataReader.GetInt32(0);
                                }
                                
                                if (!dataReader.IsDBNull(1))
                                {
                                    intermediate.PlayerNum = dataReader.GetByte(1);
                                }
                                
                                if (!dataReader.IsDBNull(2))
                                {
                                    intermediate.CanControl = dataReader.GetBoolean(2);
                                }

                                if (!dataReader.IsDBNull(3))
                                {
                                    intermediate.Name = dataReader.GetString(3);
                                }

                                if (!dataReader.IsDBNull(4))
                                {
                                    intermediate.AllXTSelectedToControl = dataReader.GetBoolean(4);
                                }
                                
                                if (!dataReader.IsDBNull(5))
                                {
                                    intermediate.AllXTSelectedToVisu = dataReader.GetBoolean(5);
                                }

                                if (!dataReader.IsDBNull(6))
                                {
                                    intermediate.GroupID = dataReader.GetInt32(6);
                                }

                                listPlayers.Add(intermediate);
                            }
                        }

                        if (dataReader != null)
                        {
                            dataReader.Close();
                            dataReader = null;
                        }


                        // Each buffered row grants either a whole XT (all of its channels) or a
                        // single channel. The whole-XT path is taken when either AllXT flag is
                        // true, and both flags may apply to the same row.
                        foreach (DAGroupPlayerRessource player in listPlayers)
                        {
                            if ((player.AllXTSelectedToControl.HasValue && player.AllXTSelectedToControl.Value) || (player.AllXTSelectedToVisu.HasValue && player.AllXTSelectedToVisu.Value))
                            {

                                // Control grant: every channel of the XT takes this row's
                                // CanControl. The serial is then recorded in m_PlayersXTToControl,
                                // so later visu rows for the same XT treat its channels as
                                // controllable.
                                if(player.AllXTSelectedToControl.HasValue)
                                if (player.AllXTSelectedToControl.Value)
                                {
                                    // Ajoute des sous-channels avec CanControl = CanControl
                                    foreach (var Channel in GetAllPlayersOfXT(player.PlayerSerialNum.Value))
                                    {
                                        Channel.CanControl.Value = player.CanControl.Value;
                                        // Duplicates are filtered with List.Contains, so equality
                                        // follows the player item type's Equals; a channel reached
                                        // through two grants is kept once.
                                        if(!m_PlayerRessources.Contains(Channel))
                                            m_PlayerRessources.Add(Channel);
                                    }
                                    if (!m_PlayersXTToControl.Contains(player.PlayerSerialNum.Value))
                                        m_PlayersXTToControl.Add(player.PlayerSerialNum.Value);
                                }

                                // Visu grant: the XT's channels are added as well, but their
                                // control right is derived instead of copied straight from the
                                // row.
                                if(player.AllXTSelectedToVisu.HasValue)
                                if (player.AllXTSelectedToVisu.Value)
                                {
                                   
                                    foreach (var Channel in GetAllPlayersOfXT(player.PlayerSerialNum.Value))
                                    {
                                        // Row order matters here. A channel gets CanControl true
                                        // only when its XT is already in m_PlayersXTToControl,
                                        // whether from an earlier row of this loop or from an
                                        // earlier state of the set. For example, a visu row for XT
                                        // 100 handled before the control row for XT 100 goes
                                        // through GetControlPlayer instead.
                                        if (m_PlayersXTToControl.Contains(Channel.LsmSerialNum.Value) ) Channel.CanControl.Value = true;
                                        else
                                        { // Si le XT n'est toujours pas rentré dans la liste des XT sélectionné PlayersXTToControl, ça veut dire qu'on a pas trouvé de CanControl = True ===> visu seulement

                                            // If GetControlPlayer, given the channel and this
                                            // row's GroupID, returns false, the row's own
                                            // CanControl is applied. If it returns true, the
                                            // channel's CanControl is left as it is.
                                            if(!GetControlPlayer(Channel, player.GroupID.Value))
                                                Channel.CanControl.Value = player.CanControl.Value;
                                        }
                                            

                                        if (!m_PlayerRessources.Contains(Channel))
                                            m_PlayerRessources.Add(Channel);
                                    }
                                    
                                    // The XT serial is recorded once in m_PlayersXTToVisu.
                                    // Together with m_PlayersXTToControl, this set later decides
                                    // the AllXT flags written back for local channels.
                                    if (!m_PlayersXTToVisu.Contains(player.PlayerSerialNum.Value))
                                        m_PlayersXTToVisu.Add(player.PlayerSerialNum.Value);
                                }
                            }
                            else
                            {
                                // Single-channel grant: a new player item is built from the row
                                // using the current log type. Name is set only when the query
                                // returned one.
                                IDAPlayerItem DAplayerItem = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);
                                DAplayerItem.LsmSerialNum.Value = player.PlayerSerialNum.Value;
                                DAplayerItem.Num.Value = player.PlayerNum.Value;
                                DAplayerItem.CanControl.Value = player.CanControl.Value;
                                if (player.Name != null)
                                {
                                    DAplayerItem.Name.Value = player.Name;
                                }

                                if (!m_PlayerRessources.Contains(DAplayerItem))
                                {
                                    m_PlayerRessources.Add(DAplayerItem);
                                }
                            }
                        }
                    }

                    // Gets the new DASourceItemsRessources.
                    sql = " SELECT SourceItemID, CanControl, Name, Type, LsmSerialNum, Num, AllXTSelectedToControl,AllXTSelectedToVisu, GroupID FROM GroupSourceItemRessource, SourceItem WHERE SourceItemID = SourceItem.ID AND  GroupID IN(-1" + m_sql_IN_GroupID;
                    // Source items follow the same pattern as players, but this query runs
                    // whatever the value of UseLocalChannels. Each grant row is joined to its
                    // SourceItem to get its type, serial and channel number.
                    var ressources = new List<DASourceItemRessource>();

                    if (ipRemoteDb.Select(ref dataReader, sql) == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            var ressource = new DASourceItemRessource();
                            
                            if (!dataReader.IsDBNull(0))
                            {
                                ressource.SourceItemID = dataReader.GetInt32(0);
                            }
                            
                            if (!dataReader.IsDBNull(1))
                            {
                                ressource.CanControl = dataReader.GetBoolean(1);
                            }
                            
                            if (!dataReader.IsDBNull(2))
                            {
                                ressource.Name = dataReader.GetString(2);
                            }
                           
                            // The Type byte is accepted only when it is a defined SourceItemType
                            // value; an unknown code leaves Type unset.
                            if (!dataReader.IsDBNull(3)   && Enum.IsDefined(typeof(CIPRemoteConstants.SourceItemType), dataReader.GetByte(3)))
                            {
                                ressource.Type = (CIPRemoteConstants.SourceItemType)dataReader.GetByte(3);
                            }
                            
                            if (!dataReader.IsDBNull(4))
                            {
                                ressource.LsmSerialNum = (uint)dataReader.GetInt32(4);
                            }
                            
                            if (!dataReader.IsDBNull(5))
                            {
                                ressource.Num = dataReader.GetByte(5);
                            }

                            if (!dataReader.IsDBNull(6))
                            {
                                ressource.AllXTSelectedToControl = dataReader.GetBoolean(6);
                            }

                            if (!dataReader.IsDBNull(7))
                            {
                                ressource.AllXTSelectedToVisu = dataReader.GetBoolean(7);
                            }
                            

                            if (!dataReader.IsDBNull(8))
                            {
                                ressource.GroupID = dataReader.GetInt32(8);
                            }

                            ressources.Add(ressource);
                        }
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    

                    // The expansion rules match those for players. A whole-XT grant pulls in every
                    // source item returned by GetAllSourceItemsOfXT for the row's LsmSerialNum,
                    // and any other row becomes a single source item.
                    foreach (var sourceItem in ressources)
                    {
                        if((sourceItem.AllXTSelectedToControl.HasValue && sourceItem.AllXTSelectedToControl.Value) || (sourceItem.AllXTSelectedToVisu.HasValue && sourceItem.AllXTSelectedToVisu.Value))
                        {

                            if(sourceItem.AllXTSelectedToControl.HasValue)
                            if (sourceItem.AllXTSelectedToControl.Value)
                            {
                                // Ajoute des sous-sourceItems avec CanControl = CanControl
                                foreach (var IDASourceItem in GetAllSourceItemsOfXT(sourceItem.LsmSerialNum.Value))
                                {
                                    // Control grant: every source item of the XT takes this row's
                                    // CanControl, and the XT serial joins m_SourceItemsXTToControl
                                    // for later visu rows.
                                    IDASourceItem.CanControl.Value = sourceItem.CanControl.Value;
                                    if (!m_SourceItemRessources.Contains(IDASourceItem))
                                        m_SourceItemRessources.Add(IDASourceItem);
                                }
                                if (!m_SourceItemsXTToControl.Contains(sourceItem.LsmSerialNum.Value))
                                    m_SourceItemsXTToControl.Add(sourceItem.LsmSerialNum.Value);
                            }

                            if(sourceItem.AllXTSelectedToVisu.HasValue)
                            if (sourceItem.AllXTSelectedToVisu.Value)
                            {
                               
                                foreach (var IDASourceItem in GetAllSourceItemsOfXT(sourceItem.LsmSerialNum.Value))
                                {
                                    // As with players, a source item is controllable here only
                                    // when its XT is already in m_SourceItemsXTToControl.
                                    // Otherwise GetControlSourceItem, given the row's GroupID,
                                    // decides whether the row's CanControl is applied.
                                    if (m_SourceItemsXTToControl.Contains(IDASourceItem.LsmSerialNum.Value) ) IDASourceItem.CanControl.Value = true;
                                    else
                                    { // Si le XT n'est toujours pas rentré dans la liste des XT sélectionné PlayersXTToControl, ça veut dire qu'on a pas trouvé de CanControl = True ===> visu seulement
                                        if(!GetControlSourceItem(IDASourceItem, sourceItem.GroupID.Value))
                                            IDASourceItem.CanControl.Value = sourceItem.CanControl.Value;
                                    }                                            

                                    if (!m_SourceItemRessources.Contains(IDASourceItem))
                                        m_SourceItemRessources.Add(IDASourceItem);
                                }
                                
                                if (!m_SourceItemsXTToVisu.Contains(sourceItem.LsmSerialNum.Value))
                                    m_SourceItemsXTToVisu.Add(sourceItem.LsmSerialNum.Value);
                            }
                        }
                        else
                        {
                            // Single source item: ID, Type and CanControl come from the row. The
                            // serial and channel number are copied only for Player-type items.
                            IDASourceItem DAsource = DAFactory.Instance.CreateIDASourceItem(m_LogType);
                            DAsource.ID.Value = sourceItem.SourceItemID.Value;
                            DAsource.Type.Value = sourceItem.Type.Value;
                            
                            if (DAsource.Type.Value == CIPRemoteConstants.SourceItemType.Player)
                            {
                                DAsource.LsmSerialNum.Value = sourceItem.LsmSerialNum.Value;
                                DAsource.Num.Value = sourceItem.Num.Value;
                            }
                            if (sourceItem.Name != null)
                            {
                                DAsource.Name.Value = sourceItem.Name;
                            }
                            DAsource.CanControl.Value = sourceItem.CanControl.Value;
                            if (!m_SourceItemRessources.Contains(DAsource))
                            {
                                m_SourceItemRessources.Add(DAsource);
                            }
                        }
                    }

                    // Gets the new DAStorageRessource.
                    sql = " SELECT StorageID FROM GroupStorageRessource WHERE  GroupID IN(-1" + m_sql_IN_GroupID;

                    // Storage grants are plain IDs. NULL IDs are skipped, and values are appended
                    // without a duplicate check, so a storage granted by two groups appears twice.
                    if (ipRemoteDb.Select(ref dataReader, sql) == ReturnCode.OK)
                    {
                        while (dataReader.Read())
                        {
                            if (!dataReader.IsDBNull(0))
                            {
                                int intStore = dataReader.GetInt32(0);
                                m_StorageRessources.Add(intStore);
                            }
                        }
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    // Gets the new DAIngestSourceItemsRessources.
                    sql = " SELECT DISTINCT SourceItem.ID, SourceItem.Name, SourceItem.Type, SourceItem.LsmSerialNum, SourceItem.Num \r\n" +
                          "                      FROM GroupIngestSourceItemRessource, SourceItem, Source \r\n" +
                          "                      WHERE SourceItem.SourceID = (SELECT SOURCE.ID FROM SOURCE, SourceItem WHERE Source.ID = SourceItem.SourceID AND SourceItemID = SourceItem.ID)\r\n" +
                          "                      AND  GroupID IN(-1" + m_sql_IN_GroupID;

                    // Ingest source items are read with DISTINCT and always marked controllable.
                    // ID and Type are read without NULL checks, and the serial and channel number
                    // are filled only for Player-type items.
                    if (ipRemoteDb.Select(ref dataReader, sql) == ReturnCode.OK)
                    {
                        IDASourceItem DAsource = null;
                        while (dataReader.Read())
                        {
                            DAsource = DAFactory.Instance.CreateIDASourceItem(m_LogType);
                            DAsource.ID.Value = dataReader.GetInt32(0);
                            DAsource.Type.Value = (CIPRemoteConstants.SourceItemType)dataReader.GetByte(2);
                            
                            if (DAsource.Type.Value == CIPRemoteConstants.SourceItemType.Player)
                            {
                                DAsource.LsmSerialNum.Value = (uint)dataReader.GetInt32(3);
                                DAsource.Num.Value = dataReader.GetByte(4);
                            }
                            if (!dataReader.IsDBNull(1))
                            {
                                DAsource.Name.Value = dataReader.GetString(1);
                            }
                            DAsource.CanControl.Value = true;
                            
                            m_IngestSourceItemRessources.Add(DAsource);
                        }
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    
                    // Reads this user's parents from UserTree. If m_ListID held only 5 and the
                    // parents are 2 and 9, m_ListID becomes 5, 2, 9 and m_sql_IN_UserID becomes
                    // IN(5,2,9) with a space on each side.
                    sql = "SELECT ParentID FROM UserTree WHERE ChildID = @1";
                    
                    
                    if (ipRemoteDb.Select(ref dataReader, sql, m_ID) == ReturnCode.OK)
                    {
                        // No parent rows marks the user as standalone and limits the IN list to
                        // the user's own ID. If the select itself fails, neither m_StandAloneUser
                        // nor m_sql_IN_UserID is updated.
                        if (dataReader.HasRows)
                        {
                            m_StandAloneUser = false;
                            while (dataReader.Read())
                            {
                                m_ListID.Add(dataReader.GetInt32(0));
                            }

                            m_sql_IN_UserID = " IN(" + string.Join(",", m_ListID) + ") ";
                        }
                        else
                        {
                            m_StandAloneUser = true;
                            m_sql_IN_UserID = " IN(" + ID.ToString() + ") ";
                        }
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    

                    // Errors while reading the config file or rewriting the group's resources are
                    // logged here and do not change rCode.
                    try
                    {
                        // Only the Clear depends on UseLocalChannels; the config file below is
                        // read in both cases. Without local channels, its only effect is setting
                        // m_WorkstationChannel.
                        if (Rights.UseLocalChannels)
                            m_PlayerRessources.Clear();

                            if(File.Exists(_StartupPath + "\\ChannelManagement.config"))
                            {
                                var xDoc = new XmlDocument();
                                // The path is joined with a backslash separator. Channel elements
                                // are taken from the children of the document's last node, which
                                // is the root element when nothing follows it.
                                xDoc.Load(_StartupPath + "\\ChannelManagement.config");
                                foreach (XmlElement xe in xDoc.LastChild.ChildNodes.OfType<XmlElement>())
                                {
                                    if (xe.Name == "Channel")
                                    {
                                        // A Channel element with a malformed Linked, SerialNum or
                                        // Num attribute throws inside this try and is skipped
                                        // silently, so one bad entry does not stop the rest.
                                        try
                                        {
                                            if (xe.HasAttribute("Linked"))
                                            {
                                                var value = bool.Parse(xe.GetAttribute("Linked"));
                                                if (value)
                                                {
                                                    var DAplayerItem = DAFactory.Instance.CreateIDAPlayerItem(m_LogType);
                                                    DAplayerItem.LsmSerialNum.Value = uint.Parse(xe.GetAttribute("SerialNum"));
                                                    DAplayerItem.Num.Value = byte.Parse(xe.GetAttribute("Num"));
                                                    DAplayerItem.CanControl.Value = true;
                                                    // GetPlayerMode opens its own database connection
                                                    // for each channel to read the stored mode, and
                                                    // falls back to Feed.
                                                    DAplayerItem.Mode.Value = GetPlayerMode(DAplayerItem);

                                                    // A linked channel is kept when the user is admin,
                                                    // when clip mode filtering is Disable, or when the
                                                    // channel's stored mode equals the user's ClipMode.
                                                    if (m_IsAdmin || m_Rights.ClipMode == CIPRemoteConstants.Mode.Disable || m_Rights.ClipMode == DAplayerItem.Mode.Value)
                                                    {
                                                        // The first accepted channel becomes the workstation
                                                        // channel unless one is already set. Without local
                                                        // channels the loop stops at that first accepted
                                                        // channel; with them, every accepted channel is
                                                        // added.
                                                        if (m_WorkstationChannel == null)
                                                            m_WorkstationChannel = DAplayerItem;
                                                        if (Rights.UseLocalChannels)
                                                            m_PlayerRessources.Add(DAplayerItem);
                                                        else
                                                            break;

                                                    }

                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                if (Rights.UseLocalChannels)
                                {
                                    // Looks up the user's personal group: a group named after the
                                    // user's login that the user also belongs to. The same ID is
                                    // bound to both @1 placeholders.
                                    sql = "SELECT ID FROM [Group] WHERE Name = (SELECT Login FROM Users WHERE ID=@1) AND ID IN (SELECT GroupID FROM UserGroup WHERE UserID=@1)";
                                    object Id = null;
                                    ipRemoteDb.Scalar(ref Id, sql, ID);

                                    // The result is used only when it is an int; if no such group
                                    // exists, nothing is written.
                                    if (Id is int)
                                    {
                                    int GroupID = (int)Id;
                                    
                                    // The group's player grants are replaced wholesale. All its
                                    // rows are deleted and each current player resource is
                                    // inserted again, so the stored grants end up matching
                                    // m_PlayerRessources.
                                    sql = "DELETE FROM GroupPlayerRessource WHERE GroupID = @1";
                                    ipRemoteDb.Delete(sql, GroupID);

                                    sql = "INSERT INTO GroupPlayerRessource(GroupID,PlayerSerialNum, PlayerNum, CanControl, AllXTSelectedToControl,AllXTSelectedToVisu) VALUES(@1,@2,@3,@4,@5,@6)";
                                    
                                    bool AllXTToControl = false;
                                    bool AllXTToVisu = false;
                                    for (int i = 0; i < m_PlayerRessources.Count; i++)
                                    {
                                        // Each channel's AllXT flags are recomputed from the XT
                                        // sets: each is true when the channel's serial is in
                                        // m_PlayersXTToControl or m_PlayersXTToVisu respectively.
                                        if (m_PlayersXTToControl.Contains(m_PlayerRessources[i].LsmSerialNum.Value)) AllXTToControl = true;
                                        else AllXTToControl = false;

                                        if (m_PlayersXTToVisu.Contains(m_PlayerRessources[i].LsmSerialNum.Value)) AllXTToVisu = true;
                                        else AllXTToVisu = false;

                                        ipRemoteDb.Insert(sql, GroupID, m_PlayerRessources[i].LsmSerialNum.Value, m_PlayerRessources[i].Num.Value, m_PlayerRessources[i].CanControl.Value, AllXTToControl, AllXTToVisu);
                                    }
                                    }
                                }

                            }
                        
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
                        
                // Get Guid
                sql = "Select Guid from Users WHERE ID = @1 and Status != @2";
                // The Guid comes from a separate query that runs whether or not the user row was
                // found. ok is reused but rCode is left unchanged, and a NULL Guid leaves
                // m_UserGuid as it was.
                if (ipRemoteDb.Select(ref dataReader, sql, m_ID, (byte)DAUsersStatus.Deleted) == ReturnCode.OK)
                {
                    ok = dataReader.Read();
                    if (ok && !dataReader.IsDBNull(0))
                    {
                        m_UserGuid = dataReader.GetGuid(0);
                    }
                }

                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }
            }
            catch (Exception e1)
            {
                // Any exception not handled by the inner try ends up here, is logged, and turns
                // the result into NOT_OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e1);
                rCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Catches a reader that an exception left open between a Select and its Close, so
                // the connection's reader is released before returning.
                if (dataReader != null)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "User -- Authentify -- dataReader was still opened!! It has been closed.");
                    dataReader.Close();
                    dataReader = null;
                }
            }
            return rCode;
        }

        /// <summary>
        /// Gets the mode of the player.
        /// </summary>
        /// <param name="currentPlayer">The _ current player.</param>
        /// <returns></returns>
        private CIPRemoteConstants.Mode GetPlayerMode(DataAccess.DADataObject.IDAPlayerItem currentPlayer)
        {
            // Reads the stored Mode of the player with this serial and channel number through a
            // connection created for this call and destroyed in finally. The result stays Feed
            // when the query fails, returns NULL or a non-byte value, or throws. A stored byte is
            // cast to Mode without a range check.
            IInfraRemoteDb db = null;
            SqlDataReader dataReader = null;
            object scalarResult = null;
            var modeResult = CIPRemoteConstants.Mode.Feed; //Init with default value

            try
            {

                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPlayerMode", m_LogType);

                string sql = "Select Mode from PlayerItem where LsmSerialNum = @1 and Num = @2";

                if (db.Scalar(ref scalarResult, sql, currentPlayer.LsmSerialNum.Value, currentPlayer.Num.Value) == ReturnCode.OK)
                {

                    // The is byte test on its own already excludes null and DBNull, so the
                    // unboxing cast below cannot throw.
                    if ((scalarResult) != null && ((scalarResult) as DBNull) == null && scalarResult is byte)
                    {
                        modeResult = (CIPRemoteConstants.Mode)((byte)(scalarResult));
                    }

                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return modeResult;

        }

        /// <summary>
        /// Change the password of the user, first we verify that the user are authentified.
        /// </summary>
        /// <param name="_OldPassword">Old Passord : to check.</param>
        /// <param name="_NewPassword">New Password : to save.</param>
        /// <returns>If successful.</returns>
        public bool ChangePassword(string _OldPassword, string _NewPassword)
        {
            // Users who are not authenticated are refused before any database work.
            if (IsAuthentified == false)
                return false;

            string sql = string.Empty;
            IInfraRemoteDb db = null;
            ReturnCode rCode = ReturnCode.NOT_OK;
            SqlDataReader dataReader = null;
            try
            {
                // Uses a connection of its own that the finally block destroys, including after
                // the early returns inside this try.
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ChangePassword", m_LogType);
                if (db.Status == InfraEnumStatus.Open)
                {
                    // Both passwords are trimmed and hashed with IPD_ToMD5. The old hash in the
                    // WHERE clause acts as the check, so a wrong old password updates zero rows.
                    sql = "UPDATE Users set Password = @1 WHERE ID = @2 AND Password = @3";
                    var result = db.Update(sql, _NewPassword.Trim().IPD_ToMD5(),m_ID, _OldPassword.Trim().IPD_ToMD5());
                    if ((ReturnCode)result == ReturnCode.OK)
                    {
                        // Success means exactly one row changed. Zero rows, a failed update, a
                        // connection that is not open or an exception all lead to false.
                        if (result.ReturnValue == 1)
                        {
                            return true;
                        }
                        return false;
                    }

                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }

                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            return false;
        }


        /// <summary>
        /// Builds a new User that unions this user with _User2. ID and Name come from this user and
        /// Rights from Rights.simpleOr. Each list holds this user's entries first, then _User2's
        /// entries not already present according to Contains. New lists are created, so the inputs'
        /// lists are not modified here, but their elements are shared by reference. Only these
        /// members are assigned in this method.
        /// </summary>
        public IDAUser simpleOr(IDAUser _User2)
        {
            User user = this;
            User userResult = new User();

            userResult.ID = user.ID;
            userResult.Name = user.Name;
            userResult.Rights = user.Rights.simpleOr(_User2.Rights);
            
            // ListID starts as a copy of this user's list, and _User2's own ID is left out. For
            // example, this list 5,2 and _User2 with ID 8 and list 8,2,3 give 5,2,3.
            userResult.ListID = user.ListID.ToList();
            for (int i = 0; i < _User2.ListID.Count; i++)
            {
                if (_User2.ListID[i] != _User2.ID && !userResult.ListID.Contains(_User2.ListID[i]))
                    userResult.ListID.Add(_User2.ListID[i]);
            }
            userResult.PlayerRessources = new List<IDAPlayerItem>();

            // Entries from this user's own list are checked too, so duplicates inside either input
            // collapse to one.
            for (int i = 0; i < user.PlayerRessources.Count; i++)
            {
                if (!userResult.PlayerRessources.Contains(user.PlayerRessources[i]))
                    userResult.PlayerRessources.Add(user.PlayerRessources[i]);
            }
            for (int i = 0; i < _User2.PlayerRessources.Count; i++)
            {
                if (!userResult.PlayerRessources.Contains(_User2.PlayerRessources[i]))
                    userResult.PlayerRessources.Add(_User2.PlayerRessources[i]);
            }
            
            userResult.SourceItemRessources = new List<IDASourceItem>();
            
            for (int i = 0; i < user.SourceItemRessources.Count; i++)
            {
                if (!userResult.SourceItemRessources.Contains(user.SourceItemRessources[i]))
                    userResult.SourceItemRessources.Add(user.SourceItemRessources[i]);
            }
            for (int i = 0; i < _User2.SourceItemRessources.Count; i++)
            {
                if (!userResult.SourceItemRessources.Contains(_User2.SourceItemRessources[i]))
                    userResult.SourceItemRessources.Add(_User2.SourceItemRessources[i]);
            }

            userResult.StorageRessources = new List<int>();
            for (int i = 0; i < user.StorageRessources.Count; i++)
            {
                if (!userResult.StorageRessources.Contains(user.StorageRessources[i]))
                    userResult.StorageRessources.Add(user.StorageRessources[i]);
            }

            for (int i = 0; i < _User2.StorageRessources.Count; i++)
            {
                if (!userResult.StorageRessources.Contains(_User2.StorageRessources[i]))
                    userResult.StorageRessources.Add(_User2.StorageRessources[i]);
            }

            // Groups are merged the same way, with equality given by the group type's Equals.
            userResult.Groups = new List<IDAGroup>();
            for (int i = 0; i < user.Groups.Count; i++)
            {
                if (!userResult.Groups.Contains(user.Groups[i]))
                    userResult.Groups.Add(user.Groups[i]);
            }

            for (int i = 0; i < _User2.Groups.Count; i++)
            {
                if (!userResult.Groups.Contains(_User2.Groups[i]))
                    userResult.Groups.Add(_User2.Groups[i]);
            }
            return userResult;
        }
    }
}
