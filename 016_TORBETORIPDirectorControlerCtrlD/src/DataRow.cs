/*
 * Builds and maintains one row of a hierarchical grid view model, whose change notifications come
 * from GfxViewModelBase. From reads a flat list of logic rows starting at a given index. Every
 * following entry with a deeper Level becomes a sub-row, built recursively. Each data entry is
 * turned into a cell keyed by its column. Column lookups go through a static cache shared by all
 * rows, which is reset whenever a different column view list is passed in. Set copies another
 * row's state into this one and reuses the existing sub-row objects. RaiseDataChanged pushes
 * indexer refresh notifications down the whole tree.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

#endregion // Using Directives

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  #region DataRow

  internal class DataRow : GfxViewModelBase, ICtrlDataRowPrivate, ICtrlDataRowInternal, ICtrlDataRow
  {
    #region Members

    private bool m_SpecificColor;
    private bool m_IsVisible;
    private double m_ActualHeight;
    private Hashtable m_DataCells;
    private ICtrlDataRow m_Father;
    private CtrlElementType m_SonType;
    private CtrlElementType m_Type;
    private int m_SonNumber;
    private int m_LevelID;
    private int m_LevelPosition;
    private Hashtable m_Datas;
    private int m_Level;
    private int m_Id;
    private ObservableCollection<ICtrlDataRow> m_SubRows;
    private ICtrlColumnDefinitions m_SubColumnDefinitions;
    private bool m_IsFather;
    private bool m_IsSelected;
    private bool m_IsExpended;
    private List<ICtrlDataCell> m_Cells;
    private RowColor m_RowColor;
    private bool m_IsTrain;
    private bool m_IsOffline;
    private bool m_MustBeCollapsed;

    /// <summary>
    /// Category tag passed to the logger with every exception caught in this class; no method
    /// rethrows, so failures only show up in the log.
    /// </summary>
    string m_LogType = "CtrlData";

    /// <summary>
    /// Maps "Level|columnKey" to the column description array built by GetColumnType; only
    /// successful matches are stored, so unknown keys are rescanned each time.
    /// </summary>
    private static Dictionary<string, object[]> s_ColumnTypeCache = new Dictionary<string, object[]>();
    /// <summary>
    /// The column view list the cache entries were built from, compared by reference to decide when
    /// the cache must be emptied.
    /// </summary>
    private static object s_ColumnTypeCacheView;

    #endregion //Members

    #region Properties

    /// <summary>
    /// Like every property below, the setter raises PropertyChanged only when the value actually
    /// changes, so assigning the same value again notifies nothing.
    /// </summary>
    public int Id
    {
      get { return m_Id; }
      set
      {
        if (m_Id != value)
        {
          m_Id = value;
          OnPropertyChanged("Id");
        }
      }
    } // Id

    public int Level
    {
      get { return m_Level; }
      set
      {
        if (m_Level != value)
        {
          m_Level = value;
          OnPropertyChanged("Level");
        }
      }
    } // Level

    public int LevelPosition
    {
      get { return m_LevelPosition; }
      set
      {
        if (m_LevelPosition != value)
        {
          m_LevelPosition = value;
          OnPropertyChanged("LevelPosition");
        }
      }
    } // LevelPosition

    public int LevelID
    {
      get { return m_LevelID; }
      set
      {
        if (m_LevelID != value)
        {
          m_LevelID = value;
          OnPropertyChanged("LevelID");
        }
      }
    } // LevelID

    public int SonNumber
    {
      get { return m_SonNumber; }
      set
      {
        if (m_SonNumber != value)
        {
          m_SonNumber = value;
          OnPropertyChanged("SonNumber");
        }
      }
    } // SonNumber

    public CtrlElementType Type
    {
      get { return m_Type; }
      set
      {
        if (m_Type != value)
        {
          m_Type = value;
          OnPropertyChanged("Type");
        }
      }
    } // Type

    public CtrlElementType SonType
    {
      get { return m_SonType; }
      set
      {
        if (m_SonType != value)
        {
          m_SonType = value;
          OnPropertyChanged("SonType");
        }
      }
    } // SonType

    public ICtrlDataRow Father
    {
      get { return m_Father; }
      set
      {
        // Compared as object so the interface reference itself is checked, not any equality the
        // row type might define.
        if ((object)m_Father != (object)value)
        {
          m_Father = value;
          OnPropertyChanged("Father");
        }
      }
    } // Father

    public List<ICtrlDataCell> Cells
    {
      get { return m_Cells; }
      set
      {
        if (m_Cells != value)
        {
          m_Cells = value;
          OnPropertyChanged("Cells");
        }
      }
    } // Cells

    public bool IsExpended
    {
      get { return m_IsExpended; }
      set
      {
        if (m_IsExpended != value)
        {
          m_IsExpended = value;
          OnPropertyChanged("IsExpended");
        }
      }
    } // IsExpended

    public bool IsFather
    {
      get { return m_IsFather; }
      set
      {
        if (m_IsFather != value)
        {
          m_IsFather = value;
          OnPropertyChanged("IsFather");
        }
      }
    } // IsFather

    public bool IsSelected
    {
      get { return m_IsSelected; }
      set
      {
        if (m_IsSelected != value)
        {
          m_IsSelected = value;
          OnPropertyChanged("IsSelected");
        }
      }
    } // IsSelected

    public ICtrlColumnDefinitions SubColumnDefinitions
    {
      get { return m_SubColumnDefinitions; }
      set
      {
        if ((object)m_SubColumnDefinitions != (object)value)
        {
          m_SubColumnDefinitions = value;
          OnPropertyChanged("SubColumnDefinitions");
        }
      }
    } // SubColumnDefinitions

    public ICtrlObservableCollection<ICtrlDataRow> SubRows
    {
      // The field is stored as ObservableCollection and exposed through the control interface by
      // casting through object; assigning a value of any other runtime type throws
      // InvalidCastException in the setter.
      get { return (ICtrlObservableCollection<ICtrlDataRow>)(object)m_SubRows; }
      set
      {
        if ((object)m_SubRows != (object)value)
        {
          m_SubRows = (ObservableCollection<ICtrlDataRow>)(object)value;
          OnPropertyChanged("SubRows");
        }
      }
    } // SubRows

    public RowColor RowColor
    {
      get { return m_RowColor; }
      set
      {
        if (m_RowColor != value)
        {
          m_RowColor = value;
          OnPropertyChanged("RowColor");
        }
      }
    } // RowColor

    public bool IsTrain
    {
      get { return m_IsTrain; }
      set
      {
        if (m_IsTrain != value)
        {
          m_IsTrain = value;
          OnPropertyChanged("IsTrain");
        }
      }
    } // IsTrain

    public Hashtable DataCells
    {
      get { return m_DataCells; }
      set
      {
        if (m_DataCells != value)
        {
          m_DataCells = value;
          OnPropertyChanged("DataCells");
        }
      }
    } // DataCells

    public bool MustBeCollapsed
    {
      get { return m_MustBeCollapsed; }
      set
      {
        if (m_MustBeCollapsed != value)
        {
          m_MustBeCollapsed = value;
          OnPropertyChanged("MustBeCollapsed");
        }
      }
    } // MustBeCollapsed

    public bool SpecificColor
    {
      get { return m_SpecificColor; }
      set
      {
        if (m_SpecificColor != value)
        {
          m_SpecificColor = value;
          OnPropertyChanged("SpecificColor");
        }
      }
    } // SpecificColor

    public bool IsOffline
    {
      get { return m_IsOffline; }
      set
      {
        if (m_IsOffline != value)
        {
          m_IsOffline = value;
          OnPropertyChanged("IsOffline");
        }
      }
    } // IsOffline

    public bool IsVisible
    {
      get { return m_IsVisible; }
      set
      {
        if (m_IsVisible != value)
        {
          m_IsVisible = value;
          OnPropertyChanged("IsVisible");
        }
      }
    } // IsVisible

    public double ActualHeight
    {
      get { return m_ActualHeight; }
      set
      {
        if (m_ActualHeight != value)
        {
          m_ActualHeight = value;
          OnPropertyChanged("ActualHeight");
        }
      }
    } // ActualHeight

    /// <summary>
    /// Looks the cell up by column key in DataCells; a missing key yields null because Hashtable
    /// returns null rather than throwing.
    /// </summary>
    public ICtrlDataCell this[string index]
    {
      get { return (ICtrlDataCell)m_DataCells[index]; }
    } // this[]

    #endregion // Properties

    #region Constructor

    /// <summary>
    /// Numeric identifiers start at -1 until From or Set fills them. Exceptions are logged and
    /// swallowed, so a failed construction still returns a partly initialized row.
    /// </summary>
    public DataRow()
    {
      try
      {
        Id = -1;
        Level = -1;
        LevelPosition = -1;
        LevelID = -1;
        SonNumber = -1;
        MustBeCollapsed = false;
        RowColor = RowColor.None;
        SubRows = new DataRowList();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    } // DataRow

    /// <summary>
    /// LevelPosition and SonNumber are not set here and stay at 0; Clone assigns them afterwards.
    /// </summary>
    public DataRow(int _rowID, int _level, int _levelID, CtrlElementType _type, CtrlElementType _son)
    {
      try
      {
        Id = _rowID;
        Level = _level;
        LevelID = _levelID;
        Type = _type;
        SonType = _son;
        MustBeCollapsed = false;
        SubRows = new DataRowList();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    } // DataRow

    #endregion // Constructor

    #region Public Methods

    #region Cloneable Members

    /// <summary>
    /// Copies the identifiers and a shallow copy of the cell table, so clone and original share the
    /// same cell objects. Flags, Father and sub-rows are not carried over, and the clone starts
    /// with the empty sub-row list from the constructor. Returns null if anything throws.
    /// </summary>
    public object Clone()
    {
      DataRow clone = null;
      try
      {
        clone = new DataRow(Id, Level, LevelID, Type, SonType);
        clone.LevelPosition = LevelPosition;
        clone.SonNumber = SonNumber;
        clone.DataCells = (Hashtable)DataCells.Clone();
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return clone;
    } // Clone

    #endregion // Cloneable Members

    #region IContainerUpdatableElement Members

    /// <summary>
    /// Copies every scalar property from the other row, taking Father and SubColumnDefinitions by
    /// reference. It then aligns the sub-row list so existing child objects are updated in place
    /// rather than replaced.
    /// </summary>
    public void Set(ICtrlDataRowPrivate _row)
    {
      try
      {

        Id = _row.Id;
        Level = _row.Level;
        LevelID = _row.LevelID;
        LevelPosition = _row.LevelPosition;
        SonNumber = _row.SonNumber;
        Type = _row.Type;
        SonType = _row.SonType;
        IsExpended = _row.IsExpended;
        IsSelected = _row.IsSelected;
        IsFather = _row.IsFather;

        IsTrain = _row.IsTrain;
        Father = _row.Father;

        IsOffline = _row.IsOffline;
        IsVisible = _row.IsVisible;

        MustBeCollapsed = _row.MustBeCollapsed;
        SpecificColor = _row.SpecificColor;
        SubColumnDefinitions = _row.SubColumnDefinitions;

        // Example: with 3 children here and 5 in _row, children 0 to 2 are Set from their
        // counterparts. The other row's children 3 and 4 are then appended as the same instances,
        // not copies.
        List<ICtrlDataRow> newRows = new List<ICtrlDataRow>();
        int i = 0;
        for (i = 0; i < _row.SubRows.Count; i++)
        {
          if (i < SubRows.Count)
          {
            ((ICtrlDataRowPrivate)SubRows[i]).Set(((ICtrlDataRowPrivate)_row.SubRows[i]));
          }
          else
          {
            newRows.Add(_row.SubRows[i]);
          }
        }
        // Example: with 5 children here and 2 in _row, i ends at 2. RemoveAt(2) then runs three
        // times, because each removal shifts the next surplus child down to index 2.
        if (SubRows.Count > i)
        {
          for (int j = SubRows.Count, count = i; count < j; count++)
          {
            SubRows.RemoveAt(i);
          }
        }
        if (newRows.Count > 0)
        {
          SubRows.AddRange(newRows);
        }
        // The cell table is shared by reference with the source row, not copied.
        DataCells = _row.DataCells;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }//Set

    /// <summary>
    /// Children are notified before the row itself, depth first. "Item[]" is the WPF property name
    /// that makes bindings on the string indexer re-read their cells.
    /// </summary>
    public void RaiseDataChanged()
    {
      try
      {
        if (SubRows != null && SubRows.Count > 0)
        {
          for (int i = 0; i < SubRows.Count; i++)
          {
            ((ICtrlDataRowPrivate)SubRows[i]).RaiseDataChanged();
          }
        }
        OnPropertyChanged("Item[]");
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }//RaiseDataChanged

    #endregion // IContainerUpdatableElement Members

    #region IContainerFromDB Members

    /// <summary>
    /// Fills this row from _listData[position] and consumes its descendants. It returns the index
    /// of the first entry not consumed. Example with levels [0,1,2,1,0] and position 0: the child
    /// at 1 takes the grandchild at 2 and returns 3, the child at 3 returns 4, and the root stops
    /// at Level 0 and returns 4.
    /// </summary>
    public int From(List<ILogicGridManagedData> _listData, List<ICtrlColumnDefinitions> _listColumnView, int position)
    {
      int res = position + 1;
      string key = string.Empty;
      string finalKey = string.Empty;

      ICtrlDataRowInternal item = null;
      ILogicGridManagedData rowDef = null;
      // Placeholder value only; it is overwritten before any cell is created.
      CtrlColumnName cName = CtrlColumnName.MAD_Dynamic_ColKey; // To init
      CtrlColumnDataType cDataType = CtrlColumnDataType.INVALID;
      try
      {
        rowDef = _listData[position];
        Id = rowDef.Id;
        Level = rowDef.Level;
        LevelID = rowDef.LevelID;
        LevelPosition = rowDef.LevelPosition;
        SonNumber = rowDef.SonNumber;
        Type = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlElementType(rowDef.Type);
        SonType = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlElementType(rowDef.SonType);
        // Each flag is read from the logic row's status set, and a missing status reads as false.
        IsExpended = (rowDef.GetStatus(LogicRowType.IsExpended)) ? true : false;
        IsSelected = (rowDef.GetStatus(LogicRowType.IsSelected)) ? true : false;
        IsFather = (rowDef.GetStatus(LogicRowType.IsFather)) ? true : false;
        IsTrain = (rowDef.GetStatus(LogicRowType.IsTrain)) ? true : false;
        IsOffline = (rowDef.GetStatus(LogicRowType.IsOffline)) ? true : false;
        SpecificColor = (rowDef.GetStatus(LogicRowType.SpecificColor)) ? true : false;
        MustBeCollapsed = rowDef.HideInDataGrid;

        // Set the Columnfamille.
        if (_listColumnView.Count > Level + 1)
        {
          if (SubColumnDefinitions != null) SubColumnDefinitions.Columns.Clear();
          SubColumnDefinitions = _listColumnView[Level + 1];
        }

        // Cells are added through the field below without per-item notifications, so the setter's
        // notice is for an empty table. A second DataCells notice is raised after the loop.
        DataCells = new Hashtable();

        // Dynamic Data part
        object dynamicValue = null;
        bool dynamicValueFound = false;
        object[] dynamicValues = null;
        bool dynamicTypeFound = false;

        foreach (DictionaryEntry rowData in rowDef.Datas)
        {
          key = rowData.Key.ToString();

          // Two special keys together describe one dynamic cell. One carries the value and the
          // other names which column describes it. They can come in either order, since Hashtable
          // enumeration order is not defined.
          bool isDynamicKey = key == "MAD_Dynamic_ColValue";
          bool isDynamicType = key == "MAD_Dynamic_ColKey";

          if (isDynamicKey || isDynamicType)
          {
            if (isDynamicKey)
            {
              dynamicValue = rowData.Value;
              dynamicValueFound = true;
            }
            else if (isDynamicType && rowData.Value != null)
            {
              {
                // The column name read from the dynamic key entry is resolved like any static key,
                // through GetColumnType for this row's Level.
                string columnKey = rowData.Value.IPD_SafeToString();
                if(!string.IsNullOrEmpty(columnKey))
                {
                  ReturnCodeGeneric<object[]> rcDynamicValues = GetColumnType(_listColumnView, columnKey);
                  if (rcDynamicValues)
                  {
                    dynamicValues = rcDynamicValues.ReturnValue;
                    dynamicTypeFound = true;
                  }
                }
              }
            }

            // This check runs after each special entry. The dynamic cell is therefore created as
            // soon as both halves have been seen, whichever came second.
            if (dynamicTypeFound)
            {
              if (dynamicValueFound)
              {
                cName = (CtrlColumnName)dynamicValues[0];
                cDataType = (CtrlColumnDataType)dynamicValues[1];
                finalKey = "MAD_Dynamic";

                // Stored under the fixed key "MAD_Dynamic" and given element 3 of the column
                // description, the column's name or displayed name, as an extra argument. Only the
                // first dynamic pair per row is kept.
                if (!m_DataCells.ContainsKey(finalKey)) m_DataCells.Add(finalKey, CtrlFactory.Instance.CreateICtrlDataCell("DataRow", cName, cDataType, dynamicValue, (string)dynamicValues[3]));
              }
            }
          }
          else
          {
            // Ordinary entries become cells only when a column at this Level matches the key. They
            // are stored under the column's ColumnKey, and a duplicate key keeps the first cell.
            ReturnCodeGeneric<object[]> rcStaticValues = GetColumnType(_listColumnView, key);
            if (rcStaticValues)
            {
              cName = (CtrlColumnName)rcStaticValues.ReturnValue[0];
              cDataType = (CtrlColumnDataType)rcStaticValues.ReturnValue[1];
              finalKey = (string)rcStaticValues.ReturnValue[2];

              if (!m_DataCells.ContainsKey(finalKey)) m_DataCells.Add(finalKey, CtrlFactory.Instance.CreateICtrlDataCell("DataRow", cName, cDataType, rowData.Value));
            }
          }
        } // foreach(DictionaryEntry rowData in rowDef.Datas)

        OnPropertyChanged("DataCells");

        // SubRows
        while (_listData.Count > res && _listData[res].Level > Level)
        {
          item = CtrlFactoryInternal.Instance.CreateICtrlDataRowInternal("DataRowList");
          res = item.From(_listData, _listColumnView, res);

          ((ICtrlDataRow)item).IsVisible = true;

          SubRows.Add((ICtrlDataRow)item);
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return res;
    }//From

    /// <summary>
    /// Finds the column at this row's Level whose identity matches itemKey and returns [ColumnName,
    /// ColumnDataType, ColumnKey, name string]. ReturnCode.OK is set only on a cache hit or a
    /// match. Exceptions are logged, and rc is returned as built so far.
    /// </summary>
    private ReturnCodeGeneric<object[]> GetColumnType(List<ICtrlColumnDefinitions> _listColumnView, string itemKey)
    {
      ReturnCodeGeneric<object[]> rc = new ReturnCodeGeneric<object[]>(new object[3]);

      object[] values;
      int i = 0;
      try
      {
        // The cache is static and shared by every row, so one lock covers both the lookup and the
        // insert. It is keyed by Level and itemKey, and is emptied when another column view list
        // is used.
        lock (s_ColumnTypeCache)
        {
          if (s_ColumnTypeCacheView != (object)_listColumnView)
          {
            s_ColumnTypeCache.Clear();
            s_ColumnTypeCacheView = _listColumnView;
          }
          // The Level is part of the key because the same itemKey can map to different columns at
          // different levels.
          string cacheKey = Level.ToString() + "|" + itemKey;

          if (s_ColumnTypeCache.TryGetValue(cacheKey, out values))
          {
            rc.ReturnValue = values;
            rc.ReturnCode = ReturnCode.OK;
          }
          else if (_listColumnView.Count > 0)
          {
            for (i = 0; i < (_listColumnView[Level].Columns).Count; i++)
            {
              // Built-in message columns are matched by their ColumnName text, and custom message
              // columns by their DisplayedName. Columns of any other origin never match, and the
              // first match wins.
              if ((_listColumnView[Level].Columns[i].ColumnOrigin == CtrlColumnOrigin.XMessage && _listColumnView[Level].Columns[i].ColumnName.ToString() == itemKey) || (_listColumnView[Level].Columns[i].ColumnOrigin == CtrlColumnOrigin.XMessageCustom && _listColumnView[Level].Columns[i].DisplayedName.ToString() == itemKey))
              {
                if (_listColumnView[Level].Columns[i].ColumnOrigin == CtrlColumnOrigin.XMessage)
                {
                  values = new object[] { _listColumnView[Level].Columns[i].ColumnName, _listColumnView[Level].Columns[i].ColumnDataType, _listColumnView[Level].Columns[i].ColumnKey, _listColumnView[Level].Columns[i].ColumnName.ToString() };
                }
                else
                {
                  values = new object[] { _listColumnView[Level].Columns[i].ColumnName, _listColumnView[Level].Columns[i].ColumnDataType, _listColumnView[Level].Columns[i].ColumnKey, _listColumnView[Level].Columns[i].DisplayedName };
                }

                // Cached while the lock is still held, so concurrent rows never add the same key
                // twice.
                s_ColumnTypeCache.Add(cacheKey, values);

                rc.ReturnValue = values;
                rc.ReturnCode = ReturnCode.OK;

                break;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }

      return rc;
    }

    #endregion // IContainerFromDB Members

    #region IGfxContext Members

    /// <summary>
    /// Overrides the base disposal with no action, so disposing a row leaves its sub-rows, cells
    /// and Father untouched.
    /// </summary>
    protected override void Dispose(bool _explicit)
    {
    }

    #endregion // IGfxContext Members

    #endregion // Public Methods

  }//DataRow

  #endregion // DataRow

}//TORBETOR.IPDirector.Controler.CtrlData
