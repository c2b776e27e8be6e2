using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using Xunit;
using FilterFactory = TORBETOR.IPDirector.DataAccess.DAFilter.FactoryPrivate;

namespace IPDirector.Tests
{
    // 029-031: the search filter engine, the resource strings and the user manager of the layered data access.
    public class DataAccessFilterTests
    {
        private static Rights Grant(DAElements _elem, byte _bit, DARightLevel _level)
        {
            Rights rights = new Rights();
            rights.SetCanDo(_elem, _bit, _level);
            return rights;
        }

        // 031: a user's rights are the OR of his groups' rights (LoadGroups -> AddGroup); CanDo lets a right
        // granted at a wider level (All) serve a narrower one (User), HasRight does not, and removing a group
        // takes its rights away again.
        [Fact]
        public void UserRightsMergeGroupsAndWiderLevelsGrantNarrowerOnes()
        {
            User user = new User();
            Group editors = new Group(1, "Editors", Grant(DAElements.eBins, 4, DARightLevel.eAll));
            user.AddGroup(editors);
            user.AddGroup(new Group(2, "Owners", Grant(DAElements.eBins, 2, DARightLevel.eUser)));

            Assert.True(user.Rights.CanDo(DAElements.eBins, 4, DARightLevel.eUser));
            Assert.False(user.Rights.HasRight(DAElements.eBins, 4, DARightLevel.eUser));
            Assert.True(user.Rights.HasRight(DAElements.eBins, 2, DARightLevel.eUser));
            Assert.False(user.Rights.CanDo(DAElements.eBins, 2, DARightLevel.eAll));
            Assert.False(user.Rights.CanDo(DAElements.eBins, 8, DARightLevel.eUser));

            user.RemoveGroup(editors);
            Assert.False(user.Rights.CanDo(DAElements.eBins, 4, DARightLevel.eUser));
            Assert.True(user.Rights.CanDo(DAElements.eBins, 2, DARightLevel.eUser));
        }

        // 031: the level a user stands at towards another user's elements: his own (or a profile's) are at
        // User level, anyone else's at All level when he has no group.
        [Fact]
        public void AccessLevelFromOwnerIsUserForOwnElementsAndAllForOthers()
        {
            User user = new User();
            user.ID = 7;

            Assert.Equal(DARightLevel.User, user.GetAccessTypeFromUser(7));
            Assert.Equal(DARightLevel.All, user.GetAccessTypeFromUser(8));
        }

        // 031 User.AuthentifyWithID: an ID that no enabled user has signs nobody in.
        [Fact]
        public void SignInWithAnIdNoUserHasIsRefused()
        {
            int missing = Convert.ToInt32(DataAccessServicesTests.Sql("SELECT COALESCE(MAX(ID), 0) + 1000 FROM Users"));
            DataAccessServicesTests.WithLayeredDatabase(() =>
            {
                Assert.False(DAStatic.Instance.UserManager.AuthentifyUserWithID(".", missing));
                Assert.False(DAStatic.Instance.UserManager.IsUserAuthentified);
            });
        }

        // 031 UserManager: a user who signs in after another does not get the other's default playlist.
        [Fact]
        public void NextUserDoesNotGetThePreviousUsersDefaultPlaylist()
        {
            string name = "m81g" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string password = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))).Replace("-", "");
            string user = "INSERT INTO Users (Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (1, @1, @1, @2, 1, 0, NEWID(), 0); SELECT MAX(ID) FROM Users WHERE Login = @1";
            int first = Convert.ToInt32(DataAccessServicesTests.Sql(user, name + "a", password));
            DataAccessServicesTests.Sql(user, name + "b", password);
            int playlist = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO IpdBasedPlaylistItem(Name) VALUES (@1); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name));
            DataAccessServicesTests.Sql("INSERT INTO UserParams (UserID, DefaultPlayListID) VALUES (@1, @2)", first, playlist);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", name + "a", "secret").ReturnValue);
                    Assert.Equal(playlist, DAStatic.Instance.UserManager.DefaultPlayList.ID.Value);

                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", name + "b", "secret").ReturnValue);
                    Assert.Null(DAStatic.Instance.UserManager.DefaultPlayList);
                    DAStatic.Instance.UserManager.DisconnectUser();
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM UserParams WHERE UserID IN (SELECT ID FROM Users WHERE Login IN (@1, @2)); DELETE FROM Users WHERE Login IN (@1, @2); DELETE FROM IpdBasedPlaylistItem WHERE ID = @3", name + "a", name + "b", playlist);
            }
        }

        // 031 UserSettingStatic: applying a setting's default to every user, and making the setting per-user again, give
        // a user's own value of that setting the default back.
        [Fact]
        public void DefaultOfASettingReplacesTheUsersOwnValue()
        {
            string name = "M81G" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int setting = 810000 + new Random().Next(9999);
            DataAccessServicesTests.Sql("INSERT INTO Settings (ID, Name, DefaultValue, Type, IsGlobal) VALUES (@1, @2, 'default', 0, 0)", setting, name);
            int user = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Users (Type, Name, Login, Status, Guid) VALUES (1, @1, @1, 0, NEWID()); SELECT MAX(ID) FROM Users WHERE Login = @1", name + "u"));
            DataAccessServicesTests.Sql("INSERT INTO UserSettings (UserID, SettingID, Value) VALUES (@1, @2, 'own')", user, setting);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserSettingStatic.ApplyOneDefaultSettingToEveryUser(name));
                    Assert.Equal("default", DataAccessServicesTests.Sql("SELECT Value FROM UserSettings WHERE UserID = @1", user));

                    DataAccessServicesTests.Sql("UPDATE UserSettings SET Value = 'own' WHERE UserID = @1", user);
                    Assert.True(DAStatic.Instance.UserSettingStatic.SetUserOrGlobal(name, false));
                    Assert.Equal("default", DataAccessServicesTests.Sql("SELECT Value FROM UserSettings WHERE UserID = @1", user));
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM UserSettings WHERE SettingID = @1; DELETE FROM Settings WHERE ID = @1; DELETE FROM Users WHERE ID = @2", setting, user);
            }
        }

        // 029's grid data per view, here the assets' (the plugin DAFactory makes for the view; the Logic's filter
        // manager that would make it has no class): with the administrator logged in, the view's index holds an asset of
        // the database (its item in mode ALL, which the view's default show mode lists), its row gives the asset's name under
        // the asset data class's own name column (which the catalogue makes as its asset name column), and a quick text
        // search (Token2SQL) keeps it alone. The EF search path (FilterMethods.SearchOnClip) needs the EF model, which Mono cannot
        // load. Needs the SQL Server stand-in.
        [Fact]
        public void AssetViewListsTheDatabaseAssetAndAQuickSearchKeepsIt()
        {
            string name = "grid" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            int asset = System.Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Asset(Name) VALUES (@1); INSERT INTO AssetItem(AssetID, Name, Type, Mode, Online, Status) " +
                "SELECT MAX(ID), @1, 0, @2, 1, 0 FROM Asset WHERE Name = @1; SELECT MAX(ID) FROM Asset WHERE Name = @1", name,
                (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode.ALL));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginAsset view = DAFactory.Instance.CreateFilterIDAPluginAsset("DataAccessFilterTests", new Hashtable(), false);
                    IDAColumn order = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_NAME, 0, DAElementType.Asset);
                    IDAManagedDataIndexGridElement row = Assert.Single(view.GetIndexData(order, null), _row => _row.ID == asset);

                    IDAListColumn names = DAFactory.Instance.CreateFilterIDAListColumn("DataAccessFilterTests", 0, DAElementType.Asset);
                    names.Add(order);
                    IDAListType<IDAListColumn> columns = DAFactory.Instance.CreateFilterIDAListType<IDAListColumn>("DataAccessFilterTests", 2);
                    columns.Add(names);
                    Assert.Equal(name, view.GetDatas(columns, row).Datas[DAColumnName.ASSET_NAME]);

                    IDAToken search = DAFactory.Instance.CreateFilterIDADetectFormat("DataAccessFilterTests", DADetectFormatMode.French).Parse("=" + name, view.GetQuickTextSearchFormatType(), DATokenOperator.UNDETERMINED, true);
                    view.FilterQuickTextSearch(search, names);
                    Assert.Equal(asset, Assert.Single(view.GetIndexData(order, null)).ID);
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1", name);
            }
        }

        // 029 PluginGrid.FilterTextSearch: a column filter "<name> AND <date>" on the asset name column (a text column, which a
        // date does not apply to) keeps the name term alone, and the asset view still finds the asset. Needs the SQL Server stand-in.
        [Fact]
        public void NameColumnFilterWithADateTermStillFindsTheAsset()
        {
            string name = "grid" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int asset = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Asset(Name) VALUES (@1); INSERT INTO AssetItem(AssetID, Name, Type, Mode, Online, Status) " +
                "SELECT MAX(ID), @1, 0, @2, 1, 0 FROM Asset WHERE Name = @1; SELECT MAX(ID) FROM Asset WHERE Name = @1", name,
                (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode.ALL));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginAsset view = DAFactory.Instance.CreateFilterIDAPluginAsset("Mends81FTests", new Hashtable(), false);
                    IDAColumn order = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_NAME, 0, DAElementType.Asset);
                    IDAColumn names = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.ASSET_NAME, 0, DAElementType.Asset);
                    IDAToken filter = DAFactory.Instance.CreateFilterIDAToken("test");
                    filter.AddSon(DADetectFormatType.Text, name, name).Prefix = DAStringOption.eDAExact;
                    filter.AddSon(DADetectFormatType.Punctation, "", DATokenOperator.AND);
                    filter.AddSon(DADetectFormatType.Date, "01/02/10", new DateTime(2010, 2, 1));
                    names.FilterData.FilterToken = filter;
                    IDAListColumn search = DAFactory.Instance.CreateFilterIDAListColumn("Mends81FTests", 0, DAElementType.Asset);
                    search.Add(names);

                    Assert.Equal(asset, Assert.Single(view.GetIndexData(order, search)).ID);
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM Asset WHERE Name = @1", name);
            }
        }

        // 029's playlists view (the plugin DAFactory makes): with the administrator logged in, its index holds a playlist
        // of the database (a parent item, which the view lists), and its row gives the playlist's name under the playlist data class's own name column
        // (PlaylistName, which the catalogue makes as its playlist name column). Needs the SQL Server stand-in.
        [Fact]
        public void PlaylistViewGivesTheDatabasePlaylistsName()
        {
            string name = "grid" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            int playlist = System.Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO IpdBasedPlaylistItem(Name, SQLStatus) VALUES (@1, @2); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name,
                (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.PlaylistItemSQLStatus.PARENT));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginPlayLists view = DAFactory.Instance.CreateFilterIDAPluginPlayLists("DataAccessFilterTests", new Hashtable(), false);
                    IDAColumn order = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistName, 0, DAElementType.typPlaylists);
                    IDAManagedDataIndexGridElement row = Assert.Single(view.GetIndexData(order, null), _row => _row.ID == playlist);

                    IDAListColumn names = DAFactory.Instance.CreateFilterIDAListColumn("DataAccessFilterTests", 0, DAElementType.typPlaylists);
                    names.Add(order);
                    IDAListType<IDAListColumn> columns = DAFactory.Instance.CreateFilterIDAListType<IDAListColumn>("DataAccessFilterTests", 1);
                    columns.Add(names);
                    Assert.Equal(name, view.GetDatas(columns, row).Datas[DAColumnName.PlaylistName].ToString().Trim());
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM IpdBasedPlaylistItem WHERE Name = @1", name);
            }
        }

        // 029's playlists view: two user fields of the same displayed name (two profiles' "Notes") in the column list
        // keep the row, which still gives the playlist's name. Needs the SQL Server stand-in.
        [Fact]
        public void PlaylistRowKeepsItsNameWithTwoUserFieldsOfOneDisplayedName()
        {
            string name = "grid" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            int playlist = System.Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO IpdBasedPlaylistItem(Name, SQLStatus) VALUES (@1, @2); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name,
                (byte)TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.PlaylistItemSQLStatus.PARENT));
            string insertField = "INSERT INTO UFProfileDefinition(PlaylistTableName, FieldName, ColumnName, FieldType, CreationDate, Description, ToBeDeleted) " +
                "VALUES ('UFPlaylist_0', @1, @2, 10, GETDATE(), '', 0); SELECT MAX(ID) FROM UFProfileDefinition WHERE FieldName = @1";
            try
            {
                int first = System.Convert.ToInt32(DataAccessServicesTests.Sql(insertField, name, "UF1522"));
                int second = System.Convert.ToInt32(DataAccessServicesTests.Sql(insertField, name, "UF1523"));
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginPlayLists view = DAFactory.Instance.CreateFilterIDAPluginPlayLists("Mends81ETests", new Hashtable(), false);
                    IDAColumn order = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.PlaylistName, 0, DAElementType.typPlaylists);
                    IDAManagedDataIndexGridElement row = Assert.Single(view.GetIndexData(order, null), _row => _row.ID == playlist);

                    IDAListColumn names = DAFactory.Instance.CreateFilterIDAListColumn("Mends81ETests", 0, DAElementType.typPlaylists);
                    names.Add(order);
                    names.Add(FilterFactory.Instance.ColumnFactory.GetColumn(first, 0, DAElementType.typPlaylists));
                    names.Add(FilterFactory.Instance.ColumnFactory.GetColumn(second, 0, DAElementType.typPlaylists));
                    IDAListType<IDAListColumn> columns = DAFactory.Instance.CreateFilterIDAListType<IDAListColumn>("Mends81ETests", 1);
                    columns.Add(names);
                    IDAGridManagedData data = view.GetDatas(columns, row);
                    Assert.NotNull(data);
                    Assert.Equal(name, data.Datas[DAColumnName.PlaylistName].ToString().Trim());
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM UFProfileDefinition WHERE FieldName = @1; DELETE FROM IpdBasedPlaylistItem WHERE Name = @1", name);
            }
        }

        // 029 PluginTransfertMonitoring.FilterComboSearch: the user filter "XT Generic User" keeps the transfers of no user
        // and leaves out those of the administrator. Needs the SQL Server stand-in.
        [Fact]
        public void TransferUserFilterOnTheGenericUserKeepsOnlyJobsWithoutUser()
        {
            string name = "job" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int admin = Convert.ToInt32(DataAccessServicesTests.Sql("SELECT ID FROM Users WHERE Login = 'admin'"));
            DataAccessServicesTests.Sql("INSERT INTO TargetHistoryJob(ElementName, UserID) VALUES (@1, @2)", name, admin);
            int genericJob = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO TargetHistoryJob(ElementName, UserID) VALUES (@1, -1); SELECT MAX(ID) FROM TargetHistoryJob WHERE ElementName = @1", name));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginTransfertMonitoring view = DAFactory.Instance.CreateFilterIDAPluginTransfertMonitoring("Mends81FTests", new Hashtable());
                    IDAColumn users = DAFactory.Instance.CreateFilterIDAUserColumn("Mends81FTests", "GRIDCTRL_COLUMN_USER", DAColumnName.TargetHistoryJobUserID, 0, DAElementType.ElementTypeTransfertMonitoring, true);
                    IDAToken filter = DAFactory.Instance.CreateFilterIDAToken("test");
                    filter.AddSon(DADetectFormatType.ComboItem, "XT Generic User", "XT Generic User");

                    ((PluginGrid)view).FilterComboSearch(users, filter);

                    Assert.Equal(genericJob, Convert.ToInt32(DataAccessServicesTests.Sql("SELECT ID FROM TargetHistoryJob WHERE ElementName = @1 AND ID IN " + users.FilterData.SQLRequest, name)));
                    Assert.Equal(1, Convert.ToInt32(DataAccessServicesTests.Sql("SELECT COUNT(*) FROM TargetHistoryJob WHERE ElementName = @1 AND ID IN " + users.FilterData.SQLRequest, name)));
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM TargetHistoryJob WHERE ElementName = @1", name);
            }
        }

        // 029 PluginAssetItem.FilterComboSearch: the owner filter on a group keeps the clips a user of the group owns and
        // leaves out a clip that user may only reach. Needs the SQL Server stand-in.
        [Fact]
        public void ClipOwnerFilterOnAGroupKeepsOnlyOwnedClips()
        {
            string name = "owner" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int group = 800000000 + new Random().Next(1000000) * 2;
            int owned = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Asset(Name) VALUES (@1); INSERT INTO AssetItem(AssetID, Name, Type, Mode, Online, Status) " +
                "SELECT MAX(ID), @1, 0, 0, 1, 0 FROM Asset WHERE Name = @1; SELECT MAX(ID) FROM AssetItem WHERE Name = @1", name));
            int reached = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO AssetItem(AssetID, Name, Type, Mode, Online, Status) " +
                "SELECT MAX(ID), @1, 0, 0, 1, 0 FROM Asset WHERE Name = @1; SELECT MAX(ID) FROM AssetItem WHERE Name = @1", name));
            DataAccessServicesTests.Sql("INSERT INTO UserTree(ParentID, ChildID) VALUES (@1, @2); INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES (@2, @3, 1); " +
                "INSERT INTO AssetItemAccess(UserID, AssetItemID, IsProprio) VALUES (@2, @4, 0)", group, group + 1, owned, reached);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    IDAPluginAssetItem view = DAFactory.Instance.CreateFilterIDAPluginAssetItem("Mends81FTests", new Hashtable());
                    IDAColumn owners = DAFactory.Instance.CreateFilterIDAUserColumn("Mends81FTests", "GRIDCTRL_COLUMN_OWNER", DAColumnName.ASSET_ITEM_PROPRIETAIRE, 0, DAElementType.AssetItem, true);
                    IDAToken filter = DAFactory.Instance.CreateFilterIDAToken("test");
                    filter.AddSon(DADetectFormatType.ComboItem, "group", group).Param = 0;

                    ((PluginGrid)view).FilterComboSearch(owners, filter);

                    Assert.Equal(owned, Convert.ToInt32(DataAccessServicesTests.Sql("SELECT ID FROM AssetItem WHERE Name = @1 AND ID IN " + owners.FilterData.SQLRequest, name)));
                    Assert.Equal(1, Convert.ToInt32(DataAccessServicesTests.Sql("SELECT COUNT(*) FROM AssetItem WHERE Name = @1 AND ID IN " + owners.FilterData.SQLRequest, name)));
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM AssetItemAccess WHERE UserID = @2; DELETE FROM UserTree WHERE ParentID = @1; DELETE FROM AssetItem WHERE Name = @3; DELETE FROM Asset WHERE Name = @3", group, group + 1, name);
            }
        }

        // 029: a number filter as the Logic hands it (operator and value tokens on a factory column) is turned
        // into SQL by Token2SQL through IDAColumn.GenerateRequestFromColumn: comparison kept, OR joins, default "=".
        [Fact]
        public void NumberColumnFilterBecomesSqlThroughToken2Sql()
        {
            IDAColumn column = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.GRIDCTRL_COLUMN_PROGRESS, 0, DAElementType.Asset);
            IDAToken filter = DAFactory.Instance.CreateFilterIDAToken("test");
            filter.AddSon(DADetectFormatType.Operator, ">=", DATokenOperator.GreaterEquals);
            filter.AddSon(DADetectFormatType.None, "40", "40");
            filter.AddSon(DADetectFormatType.Operator, "|", DATokenOperator.Or);
            filter.AddSon(DADetectFormatType.None, "7", "7");
            column.FilterData.FilterToken = filter;

            column.GenerateRequestFromColumn();

            Assert.Equal("( (dbo.TorbetorFct_GetAssetTransfertProgress(Asset.ID) >= 40)  OR  (dbo.TorbetorFct_GetAssetTransfertProgress(Asset.ID) = 7) )",
                column.FilterData.SQLRequest);
        }

        // 029 Token2SQL: a date range "from 01/02/2010 to 03/02/2010" on a date column closes at the end of its last day,
        // so the items of 3 February are kept.
        [Fact]
        public void DateRangeFilterKeepsTheWholeLastDay()
        {
            IDAColumn column = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.GRIDCTRL_COLUMN_AI_PURGEDATE, 0, DAElementType.AssetItem);
            IDAToken filter = DAFactory.Instance.CreateFilterIDAToken("test");
            filter.AddSon(DADetectFormatType.Operator, "from", DATokenOperator.From);
            filter.AddSon(DADetectFormatType.Day, "01/02/10", new DateTime(2010, 2, 1));
            filter.AddSon(DADetectFormatType.Operator, "to", DATokenOperator.To);
            filter.AddSon(DADetectFormatType.Day, "03/02/10", new DateTime(2010, 2, 3));
            column.FilterData.FilterToken = filter;

            column.GenerateRequestFromColumn();

            Assert.Contains("BETWEEN CONVERT(DATETIME,'2010-02-01 00:00:00', 121) AND CONVERT(DATETIME,'2010-02-03 23:59:59', 121) )",
                System.Text.RegularExpressions.Regex.Replace(column.FilterData.SQLRequest, @"\s+", " "));
        }

        // 029: the joins from a playlist to its items and from a directory to its media items name the joined table,
        // so a query over them runs. Needs the SQL Server stand-in.
        [Fact]
        public void JoinsFromPlaylistAndDirectoryNameTheJoinedTable()
        {
            List<string> playlistJoin = new List<string>();
            Assert.True(FilterFactory.Instance.ColumnFactory.GetJointureColumnField("IpdBasedPlaylist", "IpdBasedPlaylistItem", playlistJoin));
            DataAccessServicesTests.Sql("SELECT COUNT(IpdBasedPlaylistItem.ID) FROM IpdBasedPlaylist " + string.Join(" ", playlistJoin));

            List<string> directoryJoin = new List<string>();
            Assert.True(FilterFactory.Instance.ColumnFactory.GetJointureColumnField("Directory", "MediaItem", directoryJoin));
            DataAccessServicesTests.Sql("SELECT COUNT(MediaItem.ID) FROM Directory " + string.Join(" ", directoryJoin));
        }

        // 029: the join from an asset item to the storage directory nested view, as the nearline node of a search asks it,
        // reaches the item's directory. Needs the SQL Server stand-in.
        [Fact]
        public void JoinFromAssetItemToTheNearlineViewReachesTheItemsDirectory()
        {
            string name = "m103j" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int directory = 1030000 + new Random().Next(9999);
            DataAccessServicesTests.Sql("INSERT INTO StorageDirectoryNestedView(ID, Guid, Name, [Left], [Right], RowType) VALUES (@1, NEWID(), @2, 1030001, 1030002, 2); INSERT INTO AssetItem(Name, DirectoryID) VALUES (@2, @1)", directory, name);
            try
            {
                List<string> join = new List<string>();
                Assert.True(FilterFactory.Instance.ColumnFactory.GetJointureColumnField("assetitem", "storageDirectoryNestedView", join));
                Assert.Equal(1, Convert.ToInt32(DataAccessServicesTests.Sql("SELECT COUNT(AssetItem.ID) FROM AssetItem " + string.Join(" ", join) +
                    " WHERE storageDirectoryNestedView.[Left] >= 1030001 AND storageDirectoryNestedView.[Right] <= 1030002 AND AssetItem.Name = @1", name)));
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM AssetItem WHERE Name = @1; DELETE FROM StorageDirectoryNestedView WHERE Name = @1", name);
            }
        }

        // 031 UserSettingStatic.GetSwopAudioConfiguration: the audio swap configurations (saved as 116's SwapAudio saves them)
        // are loaded into the user manager's lists, which were not made yet. Needs the SQL Server stand-in.
        [Fact]
        public void SwapAudioConfigurationsLoadedAreKeptByTheUserManager()
        {
            string name = "s103" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DataAccessServicesTests.Sql("Insert into ConfigSwapAudio(ConfigSwapAudio,ConfigName, MixDuration,UserId) values(@1,@2,@3,@4)", "1-2", name, 5, 1);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    DAStatic.Instance.UserSettingStatic.GetSwopAudioConfiguration(DAStatic.Instance.UserManager);

                    Assert.Contains(name, DAStatic.Instance.UserManager.SwopAudioName);
                });
            }
            finally
            {
                DataAccessServicesTests.Sql("DELETE FROM ConfigSwapAudio WHERE ConfigName = @1", name);
            }
        }

        // 029's search on a user-defined time code field: equality is one row's range from the time code up to the next
        // step, both bounds inside one EXISTS, so two rows on either side of it do not make a match.
        [Fact]
        public void TimeCodeEqualityOnAComposedColumnIsOneRowsRange()
        {
            ComplexColumnProperty column = new ComplexColumnProperty("UFEdit_0", "UF1", "WHERE [Edit].id = [>UFEdit_0<].EditId", null, "EditId", DAColumnType.OffsetTC);

            string sql = column.ParseToSQL(eCompareOperator.Equal, new CstExpr() { Value = "10:00:00:00" });

            Assert.StartsWith("EXISTS(", sql);
            Assert.Equal(1, System.Text.RegularExpressions.Regex.Matches(sql, "EXISTS").Count);
            Assert.Contains("[>UFEdit_0<].UF1 /16 % 51788160000 >=", sql);
            Assert.Contains("[>UFEdit_0<].UF1 /16 % 51788160000 <", sql);
        }

        // 029: quick text search: DetectFormat splits the text on "|", a leading '*' or '=' becomes the token's
        // prefix, and Token2SQL.FilterText turns '*' into a LIKE with a leading % (LIKE wildcards escaped with
        // '&') and '=' into an exact match.
        [Fact]
        public void QuickTextSearchPrefixesBecomeLikeOrExactMatch()
        {
            IDADetectFormat parser = DAFactory.Instance.CreateFilterIDADetectFormat("test", DADetectFormatMode.French);
            IDAToken search = parser.Parse("*news_1 | =tape", DADetectFormatType.TIMECODE | DADetectFormatType.INT32 | DADetectFormatType.DATE | DADetectFormatType.STRING,
                DATokenOperator.UNDETERMINED, true);
            IDAColumn column = FilterFactory.Instance.ColumnFactory.GetColumn(DAColumnName.GRIDCTRL_COLUMN_AI_IDMATERIAL, 0, DAElementType.AssetItem);

            Assert.Equal(3, search.Sons.Count);
            Assert.Equal(DATokenOperator.Or, search.Sons[1].Value);
            IDASQLTokenDetail like = FilterFactory.Instance.Token2SQL.FilterText("AssetItem", "ID", column, search.Sons[0].Value.ToString(), null, search.Sons[0], false);
            IDASQLTokenDetail exact = FilterFactory.Instance.Token2SQL.FilterText("AssetItem", "ID", column, search.Sons[2].Value.ToString(), null, search.Sons[2], false);

            Assert.Equal("(RTRIM(AssetItem.ClipMaterialID) LIKE N'%news&_1' ESCAPE '&') OR (AssetItem.ClipMaterialID LIKE N'%news&_1 %' ESCAPE '&')", like.SQL);
            Assert.Equal("(RTRIM(AssetItem.ClipMaterialID) = N'tape')", exact.SQL);
        }

        // 029 EditColumnToProperty: a filter or sort on the edits' initial time code column reads the edit's initial
        // time code.
        [Fact]
        public void EditInitialTimeCodeColumnReadsTheInitialTimeCode()
        {
            Assert.Equal("Edit.InitialTC", new EditColumnToProperty().GetByName("InitialTC").Name);
        }

        // 029 DetectFormat.Parse: "not" with the Not operator allowed is the negation, not a word to search.
        [Fact]
        public void QuickSearchNotWordIsTheNegation()
        {
            IDADetectFormat parser = DAFactory.Instance.CreateFilterIDADetectFormat("test", DADetectFormatMode.French);
            IDAToken search = parser.Parse("not tape", DADetectFormatType.STRING, DATokenOperator.And | DATokenOperator.Not, true);

            Assert.Equal(DADetectFormatType.Operator, search.Sons[0].Type);
            Assert.Equal(DATokenOperator.Not, search.Sons[0].Value);
        }

        // 029 DetectFormat.Parse: a date that matches the pattern but does not exist (31 February) is searched as text,
        // not kept as a date token without a value.
        [Fact]
        public void QuickSearchImpossibleDateIsSearchedAsText()
        {
            IDADetectFormat parser = DAFactory.Instance.CreateFilterIDADetectFormat("test", DADetectFormatMode.eDAFormat_US);
            IDAToken search = parser.Parse("31/02/10", DADetectFormatType.DATE | DADetectFormatType.STRING, DATokenOperator.UNDETERMINED, true);

            IDAToken son = Assert.Single(search.Sons);
            Assert.Equal(DADetectFormatType.None, son.Type);
            Assert.Equal("31/02/10", son.Value);
        }
    }
}
