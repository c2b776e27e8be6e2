/*
 * Base contract for the auto-complete interfaces here, holding one read-write integer ID.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAutoCompleteItem
    {
        int ID { get; set; }
	}
}
