using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Network face of a storage-extend record (StorageExtend, 016): it compares with a logic
	/// network storage-extend record.
	/// </summary>
	internal interface ICtrlNetworkStorageExtendInternal : IEquatable<ILogicNetworkStorageExtend>
	{
	}
}
