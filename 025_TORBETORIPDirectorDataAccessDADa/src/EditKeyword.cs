/*
 * Maps one row of the EditKeyword table onto a DataObjectBase subclass, which does the loading and
 * saving. A row links an edit to a keyword at a given position. Column bindings and the table name
 * sit in static fields, so one set is shared by every instance.
 */
#region using directives
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable]
  [TableDBName("EditKeyword")]
  internal class EditKeyword : DataObjectBase<IDAEditKeyword, EditKeyword>, IDAEditKeyword
    {
      #region IDAEditKeyword Members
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
      [FieldDBName(true, "EditID", true, false, false, false, true)]
      public DataPrimitif<int> EditID
      {
        get
        {
          return m_EditID;
        }
      }

      [FieldDBName(true, "KeywordID", true, false, false, false, true)]
      public DataPrimitif<int> KeywordID
      {
        get
        {
          return m_KeywordID;
        }
      }

      /// <summary>
      /// Holds the keyword's index in the edit's list. ReplaceKeywords writes 0 for the first
      /// keyword, 1 for the next, and so on.
      /// </summary>
      [FieldDBName(true, "Position", false, false, false, false, true)]
      public DataPrimitif<byte> Position
      {
        get
        {
          return m_Position;
        }
      }
      #endregion properties
      #endregion
      private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
      private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
      private static string s_TableName = string.Empty;

      /// <summary>
      /// No constructor sets these, so their values come only from the base class loading a row or
      /// from callers going through the DataPrimitif objects.
      /// </summary>
      private DataPrimitif<int> m_EditID = new DataPrimitif<int>();
      private DataPrimitif<int> m_KeywordID = new DataPrimitif<int>();
      private DataPrimitif<byte> m_Position = new DataPrimitif<byte>();
    }
} // TORBETOR.IPDirector.DataAccess.DADataObject
