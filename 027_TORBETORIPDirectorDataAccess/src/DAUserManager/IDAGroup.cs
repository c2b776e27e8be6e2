/*
 * Describes a group with a settable ID, name and rights, and redeclares Equals for comparisons.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    interface IDAGroup
    {
        bool Equals(object obj);
        int ID { get; set; }
        string Name { get; set; }
        IDARights Rights { get; set; }
    }
}
