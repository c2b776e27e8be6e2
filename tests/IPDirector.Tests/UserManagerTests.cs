using IpdDataObject;
using UserManager;
using Xunit;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;

namespace IPDirector.Tests
{
    // 143: CUserManager.CanI on a user built in memory. A user's rights are those of its groups merged; an
    // administrator may do anything, except act on a train (a recorder item on LsmID 0), which can only be viewed.
    public class UserManagerTests
    {
        [Fact]
        public void UserMayDoWhatItsGroupsGrantAndNobodyActsOnATrain()
        {
            CRights console = new CRights();
            console.SetCanDo(Elements.Console, (byte)CONSOLE.CONSOLE_CONFIG, RightLevel.User);
            CUser user = new CUser();
            user.AddGroup(new CGroup { Rights = new CRights() });
            user.AddGroup(new CGroup { Rights = console });
            CUserManager manager = new CUserManager();
            manager.CurrentUser = user;

            Assert.True(manager.CanI(CONSOLE.CONSOLE_CONFIG));
            Assert.False(manager.CanI(CONSOLE.CONSOLE_DATABASE));

            AssetItem train = new AssetItem();
            train.LsmID.Value = 0;
            train.Type.Value = CIPRemoteConstants.AssetItemType.ptRecorder;
            manager.ForceAdminConnection();

            Assert.True(manager.CanI(CONSOLE.CONSOLE_DATABASE));
            Assert.True(manager.CanI(ASSET_ITEM.VIEW, train));
            Assert.False(manager.CanI(ASSET_ITEM.PUBLISH, train));
        }
    }
}
