/*
 * Describes a member of a directory by its directory ID and full path, with its creation and
 * last-update dates held as settable SQLDateTime values.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADirectoryMember
    {
        int DirectoryID
        {
            get;
            set;
        }

        string FullPath
        {
            get;
            set;
        }

        SQLDateTime CreationDate
        {
            get;
            set;
        }

        SQLDateTime DateLastUpdate
        {
            get;
            set;
        }
    }
}
