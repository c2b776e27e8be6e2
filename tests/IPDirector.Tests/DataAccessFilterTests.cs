using System.Collections;
using System.Linq;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DAFilter;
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

        // J95, 031: a user's rights are the OR of his groups' rights (LoadGroups -> AddGroup); CanDo lets a right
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

        // J95, 031: the level a user stands at towards another user's elements: his own (or a profile's) are at
        // User level, anyone else's at All level when he has no group.
        [Fact]
        public void AccessLevelFromOwnerIsUserForOwnElementsAndAllForOthers()
        {
            User user = new User();
            user.ID = 7;

            Assert.Equal(DARightLevel.User, user.GetAccessTypeFromUser(7));
            Assert.Equal(DARightLevel.All, user.GetAccessTypeFromUser(8));
        }

        // J93, 029's grid data per view, here the assets' (the plugin DAFactory makes for the view; the Logic's filter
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

        // J93, 029's playlists view (the plugin DAFactory makes): with the administrator logged in, its index holds a playlist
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

        // J93, 029: a number filter as the Logic hands it (operator and value tokens on a factory column) is turned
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

        // J93, 029: quick text search: DetectFormat splits the text on "|", a leading '*' or '=' becomes the token's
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
    }
}
