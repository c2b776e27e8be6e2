/*
 * One send-to destination of a VTR batch item, linked to it by VtrBatchItemID. It is described by
 * an ID, a type, a value and a full path, and ICloneable allows copying it.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlBatchItemSendTo : System.ICloneable
    {
        string SendItemFullPath { get; set; }
        int SendItemID { get; set; }
        Infrastructure.InfraLibrary.CIPRemoteConstants.VtrBatchItemSentToType SendItemType { get; set; }
        string SendItemValue { get; set; }
        int VtrBatchItemID { get; set; }
    }
}
