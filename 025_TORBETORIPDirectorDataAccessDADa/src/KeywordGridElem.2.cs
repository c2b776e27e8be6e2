/*
 * Partial keyword grid element that adds the Keyword reference as an auto-property; the reference
 * is stored as given and is not loaded here.
 */
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal partial class KeywordGridElem : HierarchicalDataObject<IDAKeywordGridElem, KeywordGridElem>,IDAPrivateKeywordGridElem
  {
    #region IDAPrivateKeywordGridElem Members

    public IDAKeyword Keyword
    {
      get;
      set;
    }
    #endregion
  }
}
