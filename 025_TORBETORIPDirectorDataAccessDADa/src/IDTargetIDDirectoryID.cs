/*
 * Pairs an integer ID with an optional target ID and an optional directory ID; values are fixed by
 * the constructor because the setters are protected, so only this class or a subclass can change
 * them.
 */
#region Usings
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //*******************************************
    // Definition of the Class IDTargetIDDirectoryID
    //*******************************************
    internal class IDTargetIDDirectoryID : IDAIDTargetIDDirectoryID
    {
        #region Constructors
        /// <summary>
        /// No checks are made; a null TargetID or DirectoryID is kept as null rather than replaced
        /// by a sentinel.
        /// </summary>
        public IDTargetIDDirectoryID(int _id, int? _targetID, int? _directoryID)
        {
            ID = _id;
            TargetID = _targetID;
            DirectoryID = _directoryID;
        }
        #endregion

        #region Accessors
        public int ID
        {
            get;
            protected set;
        }
        public int? TargetID
        {
            get;
            protected set;
        }
        public int? DirectoryID
        {
            get;
            protected set;
        }
        #endregion
    }
}
