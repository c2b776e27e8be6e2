/*
 * Holds one directory: its ID, its full path, and its creation and last-update dates as
 * SQLDateTime values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class DirectoryMember : IDADirectoryMember
    {
        public int DirectoryID
        {
            get;
            set;
        }

        public string FullPath
        {
            get;
            set;
        }

        public SQLDateTime CreationDate
        {
            get;
            set;
        }

        public SQLDateTime DateLastUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Starts with ID 0 and with the path and both dates set to null. Nothing here fills in or
        /// checks these values, so callers must set them before reading.
        /// </summary>
        public DirectoryMember() 
        {
            this.DirectoryID = 0;
            this.FullPath = null;
            this.CreationDate = null; 
            this.DateLastUpdate = null;
        }
    }
}
