/*
 * Exposes a read-only ID and name for a visibility group.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDAGroupOfVisibility
    {
        int ID { get; }
        string Name { get; }
    }
}
