using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess;

using TORBETOR.IPDirector.Infrastructure;

/*
 *  CLASS : GridManagedDataStatic
 */

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Calcul des clés de hachage des lignes de la grille.
    /// </summary>
    internal class GridManagedDataStatic : IDAGridManagedDataStatic
    {
        /// <summary>
        /// The key is "&lt;type&gt;#&lt;id&gt;". An EmptyElement type or a negative id gives an
        /// empty string, so rows built with id -1 share a blank key.
        /// </summary>
        public string GetHashKey(DAElementType _type, int _id)
        {
            string hashKey = string.Empty;
            try
            {
                if (_type != DAElementType.EmptyElement && _id >= 0)
                {
                    hashKey = _type + "#" + _id;
                }
            }
            catch { }
            return hashKey;
        }
    }
}
