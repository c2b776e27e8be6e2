using ErrorManager;
using RenlaNix;
using CIpRemoteDb;
using IpdDataObject;
using StatusPollingII;

namespace MagicManager
{
	/// <summary>
	/// public delegate to make main form ask for the real fill key 
	/// </summary>
	/// <param name="_clipType"></param>
	/// <param name="_playerType"></param>
	/// <returns></returns>
	public delegate bool AskForFillKey(CIPRemoteConstants.FillAndKeyType _clipType, CIPRemoteConstants.FillAndKeyType _playerType);

}
