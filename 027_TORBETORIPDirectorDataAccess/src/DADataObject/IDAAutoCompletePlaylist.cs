/*
 * Extends the integer ID from IDAAutoCompleteItem with read-write name, VarID and TapeID strings.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompletePlaylist
        : IDAAutoCompleteItem
    {
        string Name { get; set; }
        string VarID { get; set; }
        string TapeID { get; set; }
	}
}
