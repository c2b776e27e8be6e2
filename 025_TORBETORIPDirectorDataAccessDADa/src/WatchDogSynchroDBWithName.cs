/*
 * Holds a nullable master ID, a master name and a nullable Int16 status. The constructor sets all
 * three, and only subclasses can change them, through the protected setters.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WatchDogSynchroDBWithName: IDAWatchDogSynchroDBWithName
    {
        public Int32? MasterID
        {
            get;
            protected set;
        }

        public String MasterName
        {
            get;
            protected set;
        }
    
        public Int16? Status
        {
            get;
            protected set;
        }

        /// <summary>
        /// The values are stored as passed, so null for the ID or status stays null and is not
        /// turned into 0.
        /// </summary>
        public WatchDogSynchroDBWithName(Int32? _masterID, String _masterName, Int16? _status)
        {
            this.MasterID = _masterID;
            this.MasterName = _masterName;
            this.Status = _status;
        }
    }
}
