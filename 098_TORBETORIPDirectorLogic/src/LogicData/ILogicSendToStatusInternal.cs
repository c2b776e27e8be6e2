/*
 * Internal send-to status view: a LogicSendToStatus value with target, storage and gigabit ids,
 * converted to and from IDASendToStatus.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SendToStatus offers through this interface.
    /// </summary>
    internal interface ILogicSendToStatusInternal : ILogicSendToStatus
    {
        LogicSendToStatus ESendToStatus { get; set; }
        int TargetId { get; set; }
        /// <summary>
        /// The three int ids are independent settable values. Nothing here ties one to another.
        /// </summary>
        int StorageID { get; set; }
        int GigabitID { get; set; }
        void From(IDASendToStatus _obj);
        IDASendToStatus To();
    }
}
