/*
 * Declares the bin-level queries. Bins are addressed by int ID, Guid or name, with conversions
 * between ID and Guid and loaders that return a bin directly or a list inside a ReturnCodeGeneric.
 * Queries that depend on a user take an IDAUserManager. Queries on system directories, on child
 * bins, and on counting child bins with delete rights take an IDADBTransaction. Element positions
 * inside a bin are handled per BinElemType by methods that renumber, shift and read the last
 * position.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
   internal interface IDABinStatic
   {
      ReturnCodeGeneric<List<int>> getBinIDsFromBinElem(int _ID, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<List<int>> getBinIDsFromElem(int _ID, CIPRemoteConstants.BinElemType _type);
      /// <summary>
      /// GetGuidByID, GetIDByGuid and GetIDByName return raw values without a ReturnCode, so they
      /// carry no status alongside the value.
      /// </summary>
      Guid GetGuidByID(int _ID);
      int GetIDByGuid(Guid _Guid);
      int GetIDByName(string _Name);
      ReturnCodeGeneric<List<int>> getUserIDsFromBinID(int _ID);
      IDABin LoadFromDB(int _ID);
      ReturnCodeGeneric<List<IDABin>> MultipleLoadFromDB(List<int> _ID);
      IDABin LoadFromGuid(Guid _Guid);
      /// <summary>
      /// Returns its results through ref parameters for the Guid, name, date, byte type and parent
      /// Guid, with a bool result.
      /// </summary>
      bool LoadSmallAPIBin(int _ID, ref Guid _BinID, ref string _Name, ref DateTime _Date, ref byte _Type, ref Guid _ParentID);
      ReturnCodeGeneric<List<int>> GetChildBins(IDADBTransaction _transaction, int _binID);
      ReturnCodeGeneric<List<IDABin>> GetFirstLevelChildrenBin(Guid _parentBin, IDAUserManager _userManager);
      ReturnCodeGeneric<int?> GetChildBinsCountWithDeleteRights(IDADBTransaction _transaction, int _binID, IDAUserManager _userManager);
      /// <summary>
      /// Takes a parent's left and right bounds, in keeping with bins being nested-set nodes.
      /// </summary>
      ReturnCodeGeneric<List<IDABin>> GetBins(int _parentID, int _parentLeft, int _parentRight, IDAUserManager _userManager);
      ReturnCodeGeneric<List<IDABin>> GetBinsUsedUF(int _UFID);
      ReturnCodeGeneric<List<IDANestedSetInfo>> GetNestedSetInfos();
      ReturnCodeGeneric<List<Guid>> GetListGuid(int[] listIDs, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<string> GetName(int _id);
      ReturnCodeGeneric<int> GetNbOfClipsInBin(int _binID);
      ReturnCodeGeneric<TimeCode> GetBinDuration(int _binID);
      /// <summary>
      /// These name-based lookups return int?, so a lookup can yield no ID.
      /// </summary>
      ReturnCodeGeneric<int?> GetBinIDFromPartialName(string _binName);
      ReturnCodeGeneric<int?> GetBinOrDirectoryIDFromNameAndParentID(string _BinName, CIPRemoteConstants.BinType _Type, int _ParentID);
      ReturnCodeGeneric<int?> GetBinIDFromTSRName(string _BinName);
      ReturnCodeGeneric<List<IDABinRulesStat>> GetListBinRules(DateTime _From, DateTime _To, int _BinID);
      /// <summary>
      /// ReordonneAll, DecalPosition and GetLastPosition each act on one bin and one BinElemType;
      /// DecalPosition also takes a start position and a count _nb.
      /// </summary>
      ReturnCodeGeneric<int> ReordonneAll(int _binID, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<int> DecalPosition(int _binID, CIPRemoteConstants.BinElemType _type, int _start, int _nb);
      /// <summary>
      /// The int? lets this call return no position.
      /// </summary>
      ReturnCodeGeneric<int?> GetLastPosition(int _binID, CIPRemoteConstants.BinElemType _type);
      ReturnCodeGeneric<int?> GetFirstID(string _binName, CIPRemoteConstants.BinType _type);
      /// <summary>
      /// The _V01 result lists are keyed by bin Guid rather than int ID, and each takes a user
      /// manager.
      /// </summary>
      ReturnCodeGeneric<List<IDAwsTimeline_V01>> GetTimelineInBin(Guid _binGuid, IDAUserManager _userManager);
      ReturnCodeGeneric<List<IDAwsPlaylist_V01>> GetPlaylistInBin(Guid _binGuid, IDAUserManager _userManager);
      ReturnCodeGeneric<List<IDAwsPlaylistInBin_V01>> GetPlaylistInBinWithPosition(Guid _binGuid, IDAUserManager _userManager);
      ReturnCodeGeneric<List<IDAwsClip_V01>> GetClipInBin(Guid _binGuid, IDAUserManager _userManager);
      /// <summary>
      /// Returns every bin the user manager is passed for as a nested-set tree of IDABin.
      /// </summary>
      ReturnCodeGeneric<IDANestedSetTree<IDABin>> GetAllBin(IDAUserManager _UserManager);
      /// <summary>
      /// System directory lookups run inside the caller's transaction; the per-user variants also
      /// take a user ID.
      /// </summary>
      ReturnCodeGeneric<IDABin> GetSystemDirectory(IDADBTransaction _transaction);
      ReturnCodeGeneric<IDABin> GetSystemUserDirectory(IDADBTransaction _transaction, int _userID);
      ReturnCodeGeneric<IDABin> GetSystemUserBin(IDADBTransaction _transaction, int _userID);
      /// <summary>
      /// GetBinType is overloaded for one ID or a list; GetBinOwner returns a dictionary from int
      /// keys to int values.
      /// </summary>
      ReturnCodeGeneric<CIPRemoteConstants.BinType> GetBinType(int _binID);
      ReturnCodeGeneric<List<CIPRemoteConstants.BinType>> GetBinType(List<int> _binID);
      ReturnCodeGeneric<Dictionary<int, int>> GetBinOwner(List<int> _binID);
      ReturnCodeGeneric<List<IDABin>> GetUserBins(IDAUserManager _userManager);
      ReturnCodeGeneric<int> GetNbOfElementInBin(int _binID, CIPRemoteConstants.BinElemType _Type);
      ReturnCodeGeneric<IDABin> GetDefaultBin(IDAUserManager _userManager);
      ReturnCodeGeneric<bool> IsBinContainingOnlyLoresClip(int _binID);
      ReturnCodeGeneric<List<IDABin>> GetBinSystemUserDirectoryOfNonExistingUser();
   }
}
