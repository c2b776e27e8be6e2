using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using System.Net.Sockets;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Collections.Concurrent;
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    #region Class StatusPollingChannelChangedRollModeIsPlayingEventData
    /// <summary>
    /// Class used to send event data when the roll mode playing state of a channel changed
    /// </summary>
    internal class StatusPollingChannelChangedRollModeIsPlayingEventData : ILogicStatusPollingChannelChangedRollModeIsPlayingEventData
    {
        #region Class Properties

        /// <summary>
		/// The Channel Number
		/// </summary>
		public int ChannelNum
        {
            get;
            private set;
        }
        /// <summary>
        /// The Old Roll Group
        /// </summary>
        public byte OldRollGroup
        {
            get;
            private set;
        }

        /// <summary>
        /// The Roll Elem Pl Number
        /// </summary>
        public int RollElemPlNum
        {
            get;
            private set;
        }

        /// <summary>
        /// New Machine status
        /// </summary>
        public byte NewRollModeIsPlaying
        {
            get;
            private set;
        }

        /// <summary>
        /// Id machine dest of indentify machine that just performed a call delta
        /// </summary>
        public uint IdMachineDest
        {
            get;
            private set;
        }

        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public StatusPollingChannelChangedRollModeIsPlayingEventData(int _ChannelNum, byte _OldRollGroup, int _RollElemPlNum,byte _NewRollModeIsPlaying, uint _IdMachineDest)
        {
            // All values are set once here; the private setters keep the event data read-only
            // after construction.
            ChannelNum = _ChannelNum;
            OldRollGroup = _OldRollGroup;
            RollElemPlNum = _RollElemPlNum;
            NewRollModeIsPlaying = _NewRollModeIsPlaying;
            IdMachineDest = _IdMachineDest;
        }
        #endregion
    }
    #endregion
}
