/*
 * Declares two timeline contracts: one that exposes read-only user-mark data (IRQIn, timeline id
 * and a raw byte type), and one that holds a settable dictionary of time-stamp command settings.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //G4_LOGIC_TIMELINE_AE_USER_MARKS - 1013
    [LogicDataInfo("G4_LOGIC_TIMELINE_AE_USER_MARKS", "V1.0.0.7", 1013)]
    internal interface ILogicTimelineAE_UserMarks
    {
        #region Member
        DataPrimitif<uint> IRQIn {get;}
        DataPrimitif<int> TimelineId {get;}
        DataPrimitif<byte> Type {get;}
        #endregion
    }

    [LogicDataInfo("G4_LOGIC_TIMELINE_AE_USER_MARK_SETTINGS", "V1.0.0.0", 1019)]
    internal interface ILogicTimeStampedSettings
    {
        #region Member
        /// <summary>
        /// A Dictionary holds at most one uint per settings type, and the setter lets the whole map
        /// be replaced.
        /// </summary>
        System.Collections.Generic.Dictionary<LogicUserManager.LogicTimeStampCommandSettingsType, uint> Settings { get; set; }

        #endregion
    }
}
