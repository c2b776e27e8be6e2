/*
 * Internal static-side contract for playlist elements. It gives range queries between two element
 * IDs in a playlist, loop, previous-element and parent lookups, child lookups, and tag and
 * identifiant lookups in both single-element and batch forms. Most calls take a
 * PrivateDBTransaction; the single-element identifiant lookup takes an IInfraRemoteDb instead.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateIpdBasedPlaylistElemStatic : IDAIpdBasedPlaylistElemStatic
  {
    ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetElemListBetween2Elem(PrivateDBTransaction _dbTransaction, int _firstId, int _lastId, int _plId);
    bool IsInLoop(PrivateDBTransaction _dbTransaction, int _elemID);
    /// <summary>
    /// The default of true for _withouLoop applies only when the call goes through this interface,
    /// because defaults are bound by the static type.
    /// </summary>
    Guid GetPreviousElemGuid(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem, int _plId, bool _withouLoop = true);
    Guid GetParentGuid(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem);
    ReturnCodeGeneric<List<IDAIpdBasedPlaylistElem>> GetChildElem(PrivateDBTransaction _dbTransaction, int _elemId);
    ReturnCodeGeneric<List<IDAIpdBasedPlaylistTag>> GetPlaylistTag(PrivateDBTransaction _dbTransaction, IDAIpdBasedPlaylistElem _elem);
    /// <summary>
    /// The batch form returns one list per int key in a single result, instead of one call per
    /// element.
    /// </summary>
    ReturnCodeGeneric<Dictionary<int, List<IDAIpdBasedPlaylistTag>>> GetPlaylistTag(PrivateDBTransaction _dbTransaction, List<IDAIpdBasedPlaylistElem> _elems);
    ReturnCodeGeneric<List<IDAIdentifiantPlaylistElem>> GetIdentifiantPlaylistElem(IInfraRemoteDb ipRemoteDb, IDAIpdBasedPlaylistElem _elem);
    ReturnCodeGeneric<Dictionary<int, List<IDAIdentifiantPlaylistElem>>> GetIdentifiantPlaylistElem(PrivateDBTransaction _dbTransaction, List<IDAIpdBasedPlaylistElem> _elems);
  }
}
