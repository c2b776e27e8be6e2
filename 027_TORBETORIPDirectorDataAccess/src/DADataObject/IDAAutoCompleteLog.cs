/*
 * Extends the integer ID from IDAAutoCompleteItem with read-write description and TapeID strings.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteLog
        : IDAAutoCompleteItem
    {
        string Description { get; set; }
        string TapeID { get; set; }
	}
}
