/*
 * Extends IDataPrimitif with an integer Value that can be both read and written.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADataPrimitifKW : IDataPrimitif
    {
        int Value
        {
            get;
            set;
        }
    }
}
