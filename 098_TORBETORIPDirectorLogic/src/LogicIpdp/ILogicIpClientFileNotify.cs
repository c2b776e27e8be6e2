/*
 * Declares broadcasts announcing that a media item, given by its ID, was deleted, copied, moved or
 * updated, each returning a ReturnCode.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region interface ILogicIpClientFileNotify

    interface ILogicIpClientFileNotify
    {
        ReturnCode BroadCastFileDeleted(int _mediaItemID);
        ReturnCode BroadCastFileCopied(int _mediaItemID);
        ReturnCode BroadCastFileMoved(int _mediaItemID);
        ReturnCode BroadCastFileUpdated(int _mediaItemID);
    }

    #endregion
}
