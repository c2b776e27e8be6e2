/*
 * Partial source item that meets the private source-item contract by forwarding its typed query to
 * an inherited helper.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class SourceCtrlSourceItem : LinkedChild<SourceCtrlSourceItem, SourceCtrlSourceItem, DASourceCtrlSourceItemList, IDASourceCtrlSourceItem>, IDAPrivateSourceCtrlSourceItem
  {
    #region IDAPrivateSourceCtrlSourceItem Members

    /// <summary>
    /// Explicit implementation, so it can be reached only through an IDAPrivateSourceCtrlSourceItem
    /// reference; the arguments pass through unchanged.
    /// </summary>
    ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> IDAPrivateSourceCtrlSourceItem.SelectFromDB(string _Query, object[] _Params, bool _SetWasChanged)
    {
      return SelectFromDBHeritage(_Query, _Params, _SetWasChanged);
    }
    #endregion
  }
}
