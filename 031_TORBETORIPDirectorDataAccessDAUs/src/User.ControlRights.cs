namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

    /// <summary>
    /// The channel lookups that LoadUserInfo uses when a group is given a whole server (XT) rather
    /// than single channels.
    /// </summary>
    partial class User
    {
        /// <summary>
        /// Every player channel of the server with this serial number; empty when the lookup fails.
        /// </summary>
        private List<IDAPlayerItem> GetAllPlayersOfXT(uint _lsmSerialNum)
        {
            ReturnCodeGeneric<List<IDAPlayerItem>> result = DAStatic.Instance.PlayerItemStatic.GetAllPlayersOfXT(_lsmSerialNum);
            return (result.ReturnCode == ReturnCode.OK && result.ReturnValue != null) ? result.ReturnValue : new List<IDAPlayerItem>();
        }

        /// <summary>
        /// Every source item of the server with this serial number; empty when the lookup fails.
        /// </summary>
        private List<IDASourceItem> GetAllSourceItemsOfXT(uint _lsmSerialNum)
        {
            ReturnCodeGeneric<List<IDASourceItem>> result = DAStatic.Instance.SourceItemStatic.GetAllSourceItemsOfXT(_lsmSerialNum);
            return (result.ReturnCode == ReturnCode.OK && result.ReturnValue != null) ? result.ReturnValue : new List<IDASourceItem>();
        }

        /// <summary>
        /// True when the group also lists this channel on its own with control granted; the channel
        /// then keeps control even if the server is only given for viewing.
        /// </summary>
        private bool GetControlPlayer(IDAPlayerItem _channel, int _groupID)
        {
            return HasControlRow("SELECT COUNT(1) FROM GroupPlayerRessource WHERE PlayerSerialNum = @1 AND PlayerNum = @2 AND GroupID = @3 AND CanControl = 1",
                (int)_channel.LsmSerialNum.Value, _channel.Num.Value, _groupID);
        }

        /// <summary>
        /// True when the group also lists this source item on its own with control granted.
        /// </summary>
        private bool GetControlSourceItem(IDASourceItem _sourceItem, int _groupID)
        {
            return HasControlRow("SELECT COUNT(1) FROM GroupSourceItemRessource WHERE SourceItemID = @1 AND GroupID = @2 AND CanControl = 1",
                _sourceItem.ID.Value, _groupID);
        }

        private bool HasControlRow(string _sql, params object[] _parameters)
        {
            IInfraRemoteDb db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("HasControlRow", m_LogType);
            try
            {
                ReturnCodeGeneric<int> count = db.Scalar<int>(_sql, _parameters);
                return count.ReturnCode == ReturnCode.OK && count.ReturnValue > 0;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                InfraFactoryDataAccess.Instance.Destroy(db);
            }
        }
    }
}
