/*
 * Extends the integer ID from IDAAutoCompleteItem with read-write strings for name, source name,
 * VarID, TapeID and storage.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteAsset
        : IDAAutoCompleteItem
    {
        string Name { get; set; }
        string SourceName { get; set; }
        string VarID { get; set; }
        string TapeID { get; set; }
        string Storage { get; set; }
	}
}
