/*
 * Declares one send-to target of a VTR batch item. It holds the item's IDs, a typed kind, a value
 * and a full path, plus GetSendItem to resolve it.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAVtrBatchItemSendTo : IDADataObjectBase<IDAVtrBatchItemSendTo>
    {
        #region -   Properties  -

        DataPrimitif<int> SendItemID { get; }
        DataPrimitif<int> VtrBatchItemID { get; }
        DataEnum<CIPRemoteConstants.VtrBatchItemSentToType, byte> SendItemType { get; }
        DataPrimitif<string> SendItemValue { get; }
        DataPrimitif<string> SendItemFullPath { get; }
		/// <summary>
		/// Returns the resolved IDASendTo. It also sets three out flags telling whether the target
		/// is the default archive, bin or playlist.
		/// </summary>
		ReturnCodeGeneric<IDASendTo> GetSendItem( out bool _isDefaultArchive, out bool _isDefaultBin, out bool _isDefaultPlayList);		
        #endregion
    }
}
