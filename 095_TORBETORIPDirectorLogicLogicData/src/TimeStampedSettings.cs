/*
 * Holds a settable map, starting empty, from time-stamp command setting type to an unsigned value.
 * Each key appears only once: Add throws on a duplicate, while the indexer overwrites.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TimeStampedSettings : ILogicTimeStampedSettingsInternal
    {
        #region Sub-Objects
        public Dictionary<LogicTimeStampCommandSettingsType, uint>  Settings { set; get; }
        #endregion
        
        #region Constructors
        public TimeStampedSettings(){
            Settings    = new Dictionary<LogicTimeStampCommandSettingsType, uint>();
        }
        #endregion
    }
}
