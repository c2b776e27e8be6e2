/*
 * Exposes only the type-and-id GetHashKey overload that IDAGridManagedData also declares.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAGridManagedDataStatic
    {
        string GetHashKey(DAElementType _type, int _id);
    }
}
