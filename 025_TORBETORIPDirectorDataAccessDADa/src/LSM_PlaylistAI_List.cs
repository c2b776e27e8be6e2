using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal class LSM_PlaylistAI_List : ListDataObjectBase<LSM_PlaylistAI, LSM_PlaylistAI>, IDALSM_PlaylistAI_List
  {
    /// <summary>
    /// Allows to have directly SaveToDB() method in the object list
    /// </summary>
    public ReturnCode SaveToDB(IInfraRemoteDb _IpRemoteDb)
    {
      // The cast to the interface picks the overload that takes an abort object, passing null.
      return SaveToDB(_IpRemoteDb, (IDAAbortObject)null);
    }
     
    /// <summary>
    /// Allows to have directly SaveToDB() method in the object list
    /// </summary>
    public ReturnCode SaveToDB(IInfraRemoteDb _IpRemoteDb, IDAAbortObject _abortObject)
    {
      ReturnCode l_returnCode = ReturnCode.OnlyOk;
      // The static SaveToDB takes a list of the interface type, so the elements are copied into a
      // new list.
      List<IDADataObjectBase<IDALSM_PlaylistAI>> l_listBase = new List<IDADataObjectBase<IDALSM_PlaylistAI>>();

      #region IMPLEMENTATION

      // first : update or insert LSM_PlaylistAI
      // we use the IDADataObjectBase<IDALSM_PlaylistAI>' property... so we have to build temp list
      foreach (IDADataObjectBase<IDALSM_PlaylistAI> _dso in (List<LSM_PlaylistAI>)this)
      {
        l_listBase.Add(_dso);
      }

      // One static call saves the whole list. It may update or insert, and the abort object can
      // stop it.
      l_returnCode = LSM_PlaylistAI.SaveToDB(_IpRemoteDb, l_listBase, _abortObject).ReturnCode;
      if (l_returnCode.IsNotOk)
      {
        l_returnCode.StackInfo();
      }

      #endregion IMPLEMENTATION

      return (l_returnCode);
    }
  }
}
