/*
 * Holds a full path, a storage id and a DAIpDirectorVideoWrapper, all set once by the only
 * constructor. The private setters keep callers from reassigning any of the three after
 * construction, and there is no parameterless constructor.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class FullPathStorageIDFileWrapper : IDAFullPathStorageIDFileWrapper
	{
		#region constructor
		public FullPathStorageIDFileWrapper(string _fullPath, int _storageID, DAIpDirectorVideoWrapper _fileWrapper)
		{
			FullPath = _fullPath;
			StorageID = _storageID;
			FileWrapper = _fileWrapper;
		}
		#endregion

		#region public properties
		public string FullPath { get; private set; }
		public int StorageID { get; private set; }
		public DAIpDirectorVideoWrapper FileWrapper { get; private set; }
		#endregion
	}


}
