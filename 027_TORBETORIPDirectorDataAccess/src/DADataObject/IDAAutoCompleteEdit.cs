/*
 * Extends the integer ID from IDAAutoCompleteItem with read-write name, VarID and description
 * strings.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteEdit
        : IDAAutoCompleteItem
    {
        string Name { get; set; }
        string VarID { get; set; }
        string Description { get; set; }
	}
}
