/*
 * Deletes the saved column entry tied to a metadata user field, and bulk-inserts a list of saved
 * columns through a private list object that FactoryPrivate creates. Both methods log any
 * exception under the DADataObject category instead of throwing it.
 */
#region using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

  #region ColumnSavedStatic class

  /// <summary>
  /// </summary>
  internal class ColumnSavedStatic : IDAColumnSavedStatic
  {

    #region Private

    /// <summary>
    /// Category string passed to the log with every exception caught in this class.
    /// </summary>
    protected string m_LogType = "DADataObject";

    #endregion


    #region Public

    /// <summary>
    /// Builds a new ColumnSaved that carries only the metadata-user-field type and the given id,
    /// then calls DeleteFromDB on it. A failure is logged and swallowed, so the caller learns
    /// nothing of it.
    /// </summary>
    public void RemoveMetadataColumn(int _UFID)
    {
      try 
      {
        ColumnSaved columnSaved = new ColumnSaved();

        columnSaved.Type.Value = CIPRemoteConstants.ColumnSavedType.e_MetadataUserField;
        columnSaved.TypeID.Value = _UFID;
        columnSaved.DeleteFromDB();              
      }//try
      catch(Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }//try/catch
    }//RemoveMetadataColumn

    public ReturnCode InsertInDB(List<IDAColumnSaved> _ListToSave)
    {
      ReturnCode retCode = ReturnCode.NOT_OK;
      IDAPrivateListDataObjectBase<IDAColumnSaved, IDAPrivateColumnSaved> listColumnSaved = null;
      try 
      {
        // A null or empty list inserts nothing and still reports OK, because retCode is set after
        // this if.
        if(_ListToSave != null && _ListToSave.Count > 0)
        {
          listColumnSaved = FactoryPrivate.Instance.CreateListDataObjectBase<IDAColumnSaved,IDAPrivateColumnSaved>();

          listColumnSaved.AddRange(_ListToSave);
          ((IDAListDataObjectBase<IDAColumnSaved>)listColumnSaved).InsertAll(true);
        }//if
        retCode = ReturnCode.OK;
       }//try
      catch(Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }//try/catch
      return retCode;
    }


    #endregion Public		  

  }//ColumnSavedStatic

  #endregion ColumnSavedStatic class
 
}//TORBETOR.IPDirector.DataAccess.DADataObject
