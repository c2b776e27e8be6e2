/*
 * Extends the integer ID from IDAAutoCompleteItem with read-write name and description strings.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteLogsheet
        : IDAAutoCompleteItem
    {
        string Name { get; set; }
        string Description { get; set; }
	}
}
