/*
 * Declares queries and updates on bin elements, addressed by element ID and BinElemType. Three
 * methods return bin and asset ID pairs for delayed post-processing, in general, timeline and
 * playlist variants. Two updates set a PostProcessStatus on a bin's listed elements, and one of
 * them also filters by type. GetBinIDs accepts either one element ID or a list. DeleteBinElems
 * takes either bin IDs inside a transaction or element IDs with a type and no transaction.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinElemStatic
   {
      ReturnCodeGeneric<List<int>> GetBinIDs(int _elemId, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<List<IDABinIDAssetID>> GetBinElemDelayedPostProcess();
      ReturnCodeGeneric<List<IDABinIDAssetID>> GetBinElemTimelineDelayedPostProcess();
      ReturnCodeGeneric<List<IDABinIDAssetID>> GetBinElemPlaylistDelayedPostProcess();
      ReturnCodeGeneric<int> UpdatePostProcessStatus(int _binID, List<int> _binElemID, CIPRemoteConstants.PostProcessStatus _status);
      ReturnCodeGeneric<int> UpdateElemTypePostProcessStatus(int _binID, List<int> _binElemID, CIPRemoteConstants.PostProcessStatus _status, CIPRemoteConstants.BinElemType _binElemType);
      ReturnCodeGeneric<int> DeleteBinElems(IDADBTransaction _transaction, List<int> _binID);
      ReturnCodeGeneric<List<int>> GetBinIDsFromBinElemsAndType(int _elemID, CIPRemoteConstants.BinElemType _type);
      /// <summary>
      /// This is the only element lookup here that takes a user manager and an _ordered flag.
      /// </summary>
      ReturnCodeGeneric<List<int>> GetBinElemIDsFromBinElemsAndType(int _elemID, CIPRemoteConstants.BinElemType _type, IDAUserManager _userManager, bool _ordered);
      /// <summary>
      /// Takes an array of element IDs and one target _newPosition, all within a single bin and
      /// type.
      /// </summary>
      ReturnCodeGeneric<int> MoveBinElems(int _binID, int[] _binElemIDs, int _newPosition, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<List<int>> GetBinIDs(List<int> _elemId, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<int> DeleteBinElems(List<int> _elemId, CIPRemoteConstants.BinElemType _type);
      /// <summary>
      /// Returns a codec-manager audio type for one bin, not a list or a count.
      /// </summary>
      ReturnCodeGeneric<DACodecManager.DAIpDirectorAudioType> GetBinElemMaxAudioType(int _binID);

   }
}
