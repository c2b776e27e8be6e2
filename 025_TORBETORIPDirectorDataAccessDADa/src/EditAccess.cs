/*
 * Maps one row of the EditAccess table onto a DataObjectBase subclass. A row links a user or group
 * ID to an edit, with an IsProprio flag. The base class drives insert, update and delete, and each
 * override here lets the base write the row first. Only when that write succeeds does it ask
 * EditAccessStatic.UpdateCache to rerun the stored procedure for the same EditID, on the same
 * transaction. Column bindings and the table name live in static fields, so every instance shares
 * one set once it is assigned.
 */
#region using directives
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
  [TableDBName("EditAccess")]
  internal class EditAccess : DataObjectBase<IDAEditAccess, EditAccess>, IDAEditAccess
    {

      #region IDAEditAccess Members
      /// <summary>
      /// Backed by a static field, so assigning it on any instance changes the bindings seen by
      /// every EditAccess. The same holds for DBPropertiesBinding and TableName below.
      /// </summary>
      internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
      {
        get
        {
          return s_PropertiesBinding;
        }
        set
        {
          s_PropertiesBinding = value;
        }
      }

      public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
      {
        get
        {
          return s_DBPropertiesBinding;
        }
        set
        {
          s_DBPropertiesBinding = value;
        }
      }

      public override string TableName
      {
        get
        {
          return s_TableName;
        }
        set
        {
          s_TableName = value;
        }
      }

      #region properties
      /// <summary>
      /// Users ID
      /// </summary>
      [FieldDBName(true, "UserID", true, false, false, false, true)]
      public DataPrimitif<int> UserID
      {
        get
        {
          return m_userID;
        }
      }

      /// <summary>
      /// Edit ID
      /// </summary>
      [FieldDBName(true, "EditID", true, false, false, false, true)]
      public DataPrimitif<int> EditID
      {
        get
        {
          return m_editID;
        }
      }

      /// <summary>
      /// IsProprio tag
      /// </summary>
      [FieldDBName(true, "IsProprio", false, false, false, false, true)]
      public DataPrimitif<bool> IsProprio
      {
        get
        {
          return m_isProprio;
        }
      }

      /// <summary>
      /// The parameterless constructor leaves these three as created, for the base class to fill.
      /// The three-argument constructor sets all of them.
      /// </summary>
      protected DataPrimitif<int> m_userID = new DataPrimitif<int>();
      protected DataPrimitif<int> m_editID = new DataPrimitif<int>();
      protected DataPrimitif<bool> m_isProprio = new DataPrimitif<bool>();
      #endregion properties
      #endregion
      #region constructor
      public EditAccess()
        : base("EditAccess", 0, 0)
      {
      }

      public EditAccess(int _userID, int _editID, bool _isProprio)
        : this()
      {
        m_userID.Value = _userID;
        m_editID.Value = _editID;
        m_isProprio.Value = _isProprio;
      }

      #endregion
      #region private or protected methods
      /// <summary>
      /// Refreshes the derived data for this row's edit through EditAccessStatic.UpdateCache,
      /// passing the caller's transaction so the refresh runs on that same connection. When EditID
      /// is null, or the call throws, it returns NOT_OK without running anything.
      /// </summary>
      protected ReturnCode UpdateCache(PrivateDBTransaction _dbTransaction)
      {
        try
        {
          if (!this.EditID.IsNull)
            return DAStatic.Instance.EditAccessStatic.UpdateCache(this.EditID.Value, _dbTransaction);
        }
        catch (Exception ex)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); 
        }
        return ReturnCode.NOT_OK;
      }

      /// <summary>
      /// The refresh result replaces the insert result, so an inserted row whose refresh fails is
      /// still reported as NOT_OK. A failed insert is returned unchanged and no refresh is
      /// attempted.
      /// </summary>
      protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
      {
        ReturnCode res =  base.PrivateInsertInDB(_dbTransaction, _ResetWasChanged);
        try
        {
          if (res == ReturnCode.OK)
          {
            return UpdateCache(_dbTransaction);
          }
        }
        catch (Exception ex)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        return res;

      }

      /// <summary>
      /// Same pattern as the insert override: the refresh runs only after a successful base update,
      /// and its code becomes the result.
      /// </summary>
      protected override ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
      {
        ReturnCode res = base.PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
        try
        {
          if (res == ReturnCode.OK)
          {
            return UpdateCache(_dbTransaction);
          }
        }
        catch (Exception ex)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        return res;

      }


      /// <summary>
      /// Only the ReturnCode is overwritten by the refresh, so the ReturnValue produced by the base
      /// delete is passed back as it was.
      /// </summary>
      protected override ReturnCodeGeneric<int> PrivateDeleteFromDB(PrivateDBTransaction _dbTransaction)
      {
        ReturnCodeGeneric<int> res = base.PrivateDeleteFromDB(_dbTransaction);
        try
        {
          if (res == ReturnCode.OK)
          {
            res.ReturnCode = UpdateCache(_dbTransaction);
          }
        }
        catch (Exception ex)
        { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        return res;

      }
      #endregion private or protected methods

      private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
      private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
      private static string s_TableName = string.Empty;
    }
} // TORBETOR.IPDirector.DataAccess.DADataObject
