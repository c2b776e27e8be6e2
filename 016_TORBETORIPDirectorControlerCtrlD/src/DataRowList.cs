/*
 * Observable list of data rows, rebuilt from a flat list of logic grid entries and column
 * definitions. From walks the source with an index that each new row advances through its own
 * From. It overwrites existing rows in place by position and appends any extra rows in a single
 * AddRange. Surplus old rows are hidden rather than removed, and every updated row then gets
 * RaiseDataChanged. Set, Clone and RemoveRange are thin helpers around the base collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class DataRowList :
    ObservableCollection<ICtrlDataRow>, ICtrlDataRowListInternal
  {
    #region Private

    private string m_LogType = "CtrlData";
    /// <summary>
    /// The lock is static, so From calls are serialized across every DataRowList instance, not just
    /// within one list.
    /// </summary>
    private static object s_Lock = new object();

    #endregion Private

    #region Methods

    public void AddRange(IEnumerable<ICtrlDataRow> _itemToAdd)
    {
      base.AddRange(_itemToAdd);
    }

    #region IObservableCollection

    void ICtrlObservableCollection<ICtrlDataRow>.Move(int _oldIndex, int _newIndex)
    {
      base.Move(_oldIndex, _newIndex);
    }

    #endregion IObservableCollection

    public void Set(IEnumerable<ICtrlDataRow> _newContent)
    {
      Clear();
      AddRange(_newContent);
    }

    public void From(List<ILogicGridManagedData> _listData, List<ICtrlColumnDefinitions> _listColumn)
    {
      lock (s_Lock)
      {
        int i = 0;
        int currentIndex = 0;
        List<ICtrlDataRow> newDataRow = null;
        ICtrlDataRowInternal gfxDataRow = null;

        try
        {
          if (_listData != null)
          {
            newDataRow = new List<ICtrlDataRow>();
            while (i < _listData.Count)
            {
              // Creation of a new CtrlDataRow
              gfxDataRow = CtrlFactoryInternal.Instance.CreateICtrlDataRowInternal("DataRowList");
              // The row reads from index i onward and returns the index where the next row starts;
              // the loop ends once that reaches the entry count. For example, 6 entries read 2 at
              // a time give 3 rows, with i going 2, 4, 6.
              i = gfxDataRow.From(_listData, _listColumn, i);
              gfxDataRow.IsVisible = true;

              // Rows already in the collection are updated in place by position, so existing row
              // objects keep their identity. Only rows beyond the current Count are collected for
              // appending.
              if (currentIndex < this.Count)
                ((ICtrlDataRowPrivate)this[currentIndex]).Set((ICtrlDataRowPrivate)gfxDataRow);
              else
                newDataRow.Add(gfxDataRow);
              currentIndex++;
            }
            if (newDataRow.Count > 0)
              AddRange(newDataRow);
          }
        }
        catch (Exception ex)
        {
          InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        }
        finally
        {
          try
          {
            // Rows built before a failure but not yet appended are added so they are shown.
            if (newDataRow != null && newDataRow.Count > 0 && this.Count < currentIndex)
              AddRange(newDataRow);

            // For example, if the list held 5 rows and the source gives 3, rows 3 and 4 get
            // IsVisible false. They stay in the collection and can be reused by the next refresh.
            if (this.Count > currentIndex)
            {
              for (int j = currentIndex; j < this.Count; j++)
              {
                ((ICtrlDataRowPrivate)this[j]).IsVisible = false;
              }
            }

            // Only the rows filled by this rebuild are notified, which is positions 0 to
            // currentIndex minus one.
            for (int j = 0; j < this.Count && j < currentIndex; j++)
            {
              ((ICtrlDataRowPrivate)this[j]).RaiseDataChanged();
            }
          }
          catch (Exception ex)
          {
            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
          }
        }
      }
    }

    public object Clone()
    {
      DataRowList newDataRowList = null;
      try
      {
        newDataRowList = new DataRowList();
        // The new list holds the same row objects, not copies of them.
        newDataRowList.AddRange(this);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return newDataRowList;
    }

    public void RemoveRange(int _index, int _count)
    {
      try
      {
        // Removal happens only when the block ends within the list; otherwise the list is left
        // unchanged. Removing at _index repeatedly works because each removal shifts the next item
        // down into _index. For example, with Count 10, _index 2 and _count 3, the items first at
        // 2, 3 and 4 are removed.
        if (this.Count >= _index + _count)
        {
          for (int i = 0; i < _count; i++)
          {
            this.RemoveAt(_index);
          }
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    #endregion Methods
  }
}
