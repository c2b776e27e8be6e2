/*
 * Read-only pairing of a short LsmID with a one-character Camera value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal interface IDALsmIDCamera
	{
		short LsmID { get; }

		char Camera { get; }
	}
}
