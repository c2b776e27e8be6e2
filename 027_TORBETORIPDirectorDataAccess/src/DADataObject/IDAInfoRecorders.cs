/*
 * Holds an array of DataObject-wrapped IDAInfoRecorder entries, read-only through
 * InfoRecorderList, on the shared IDADataObjectBase.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAInfoRecorders : IDADataObjectBase<IDAInfoRecorders>
	{
        /// <summary>
		/// Access property InfoRecorderList
		/// </summary>
        DataObject<IDAInfoRecorder>[] InfoRecorderList { get;}
	}
}
