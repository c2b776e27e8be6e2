/*
 * Settable status record holding three Int32 ids, TargetId, StorageId and GigabitId, with the
 * current CtrlSendToStatus in ESendToStatus; no link between the ids is enforced.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSendToStatus
    {
        Int32 TargetId                          { get; set; }
        Int32 StorageId                         { get; set; }
        Int32 GigabitId                         { get; set; }
        CtrlSendToStatus ESendToStatus          { get; set; }
    }
}
