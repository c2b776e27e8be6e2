/*
 * Holds a snapshot of one managed resource: its ID, type and name, the synchro request and synchro
 * values, a watchdog time and a mode. It also holds an optional accessible value, serial number
 * and count of discarded nearlines. The constructor fixes them all, and only subclasses can change
 * them, through the protected setters.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RessourceManagementMonitoring : IDARessourceManagementMonitoring
    {
        public Int32 ID
        {
            get;
            protected set;
        }

        public CIPRemoteConstants.RessourceType RessourceType 
        {
            get;
            protected set;
        }

        public String Name 
        {
            get;
            protected set;
        }

        public Int32 SynchroRequestManaging 
        {
            get;
            protected set;
        }

        public Int32 SynchroManaging
        {
            get;
            protected set;
        }

        public DateTime WatchDogManaging 
        {
            get;
            protected set;
        }

        /// <summary>
        /// Mode is a raw Int32 here, not an enum.
        /// </summary>
        public Int32 Mode 
        {
            get;
            protected set;
        }

        /// <summary>
        /// Accessible is an Int32? and not a bool, so readers must decide how to interpret zero,
        /// non-zero and null.
        /// </summary>
        public Int32? Accessible 
        {
            get;
            protected set;
        }

        public UInt32? SerialNumber 
        {
            get;
            protected set;
        }
   
        public Int32? NLDiscardedCauseTooMuchNearline 
        {
            get;
            protected set;
        }

        /// <summary>
        /// The ten arguments are positional, and the two synchro Int32 values sit side by side.
        /// Swapping them, or swapping the ID with the mode, still compiles without any error.
        /// </summary>
        public RessourceManagementMonitoring(
            Int32 _id,
            CIPRemoteConstants.RessourceType _ressourceType,
            String _name,
            Int32 _synchroRequestManaging,
            Int32 _synchroManaging,
            DateTime _watchDogManaging,
            Int32 _mode,
            Int32? _accessible,
            UInt32? _serialNumber,
            Int32? _nlDiscardedCauseTooMuchNearline)
        {
            // The assignments run in a different order from the parameter list. Each one is
            // independent, so the order does not change the result.
            this.Accessible = _accessible;
            this.ID = _id;
            this.Mode = _mode;
            this.Name = _name;
            this.RessourceType = _ressourceType;
            this.SerialNumber = _serialNumber;
            this.SynchroManaging = _synchroManaging;
            this.SynchroRequestManaging = _synchroRequestManaging;
            this.WatchDogManaging = _watchDogManaging;
            this.NLDiscardedCauseTooMuchNearline = _nlDiscardedCauseTooMuchNearline;
        }
    }
}
