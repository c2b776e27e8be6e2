/*
 * Wraps a logic-layer CSV log sheet column for the controller layer, adding column name, header,
 * field type and a numeric ID to the name and children held by the base tree item. Data comes in
 * through From, which first lets the base clone the logic object and load its children, and then
 * copies the column fields. Data goes out through To, which lets the base refill that stored clone
 * and then writes the column fields into it. Field types pass between the two layers through a
 * pair of private Convert methods.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
   internal class CSVLogsheetItem : CSVTreeItem, ICtrlCSVLogsheetItemInternal
   {
      private int m_UFID;
      private string m_Header;
      private CtrlFieldType m_FieldType;
      private string m_ColumnName;

      #region Members

      public string ColumnName
      {
         get { return m_ColumnName; }
         set
         {
            if (m_ColumnName != value)
            {
               m_ColumnName = value;
               OnPropertyChanged("ColumnName");
            }
         }
      }
      public CtrlFieldType FieldType
      {
         get { return m_FieldType; }
         set
         {
            if (m_FieldType != value)
            {
               m_FieldType = value;
               OnPropertyChanged("FieldType");
            }
         }
      }
      public string Header
      {
         get { return m_Header; }
         set
         {
            if (m_Header != value)
            {
               m_Header = value;
               OnPropertyChanged("Header");
            }
         }
      }
      public int UFID
      {
         get { return m_UFID; }
         set
         {
            if (m_UFID != value)
            {
               m_UFID = value;
               OnPropertyChanged("UFID");
            }
         }
      } 
      /// <summary>
      /// Each read asks the factory for a newly created collection; it does not return the children
      /// stored by the base class, which From and To use.
      /// </summary>
      public ICtrlObservableCollection<ICtrlCSVTreeItem> Childs
      {
         get { return CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>(nameof(CSVTreeItem)); }
      }

      #endregion Members

      #region ICtrlDataBaseInternal Interface

      /// <summary>
      /// The column must be an ICtrlCSVLogsheetItem, because the overload below uses the cast
      /// result without a null check.
      /// </summary>
      public void Set(ICtrlCSVColumn _obj)
      {
         Set(_obj as ICtrlCSVLogsheetItem);
      }

      public void Set(ICtrlCSVLogsheetItem _obj)
      {
         ColumnName = _obj.ColumnName;
         FieldType = _obj.FieldType;
         Header = _obj.Header;
         Name = _obj.Name;
         UFID = _obj.UFID;
      }

      public override void From(ILogicCSVTreeItem _obj)
      {
         From(_obj as ILogicCSVLogsheetItem);
      }

      public void From(ILogicCSVColumn _obj)
      {
         From(_obj as ILogicCSVLogsheetItem);
      }

      public void From(ILogicCSVLogsheetItem _obj)
      {
         // Runs first so the base stores a clone of the logic object and loads its children; the
         // properties below are then read from the caller's object, not from that clone.
         base.From(_obj);
         ColumnName = _obj.ColumnName;
         FieldType = Convert(_obj.FieldType);
         Header = _obj.Header;
         Name = _obj.Name;
         UFID = _obj.UFID;
      }

      /// <summary>
      /// Maps each logic field type to the control type of the same name; Search and any value not
      /// listed both give Search.
      /// </summary>
      private CtrlFieldType Convert(LogicFieldType _source)
      {
         CtrlFieldType result;

         try
         {

            switch (_source)
            {
               case LogicFieldType.Clip:
                  result = CtrlFieldType.Clip;
                  break;
               case LogicFieldType.Group:
                  result = CtrlFieldType.Group;
                  break;
               case LogicFieldType.Reporter:
                  result = CtrlFieldType.Reporter;
                  break;

               case LogicFieldType.Search:
               default:
                  result = CtrlFieldType.Search;
                  break;
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
            result = CtrlFieldType.Search;
         }
         return result;
      }

      /// <summary>
      /// Reverse of the mapping above, with the same fallback to Search.
      /// </summary>
      private LogicFieldType Convert(CtrlFieldType _source)
      {
         LogicFieldType result;
         try
         {

            switch (_source)
            {
               case CtrlFieldType.Clip:
                  result = LogicFieldType.Clip;
                  break;
               case CtrlFieldType.Group:
                  result = LogicFieldType.Group;
                  break;
               case CtrlFieldType.Reporter:
                  result = LogicFieldType.Reporter;
                  break;

               case CtrlFieldType.Search:
               default:
                  result = LogicFieldType.Search;
                  break;
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
            result = LogicFieldType.Search;
         }
         return result;
      }

      /// <summary>
      /// When To runs with no stored source, the base creates a log sheet logic object through this
      /// hook rather than a plain tree item, so the cast in To succeeds.
      /// </summary>
      protected override ILogicCSVTreeItem CreateLogicSource()
      {
         return LogicFactory.Instance.CreateILogicCSVLogsheetItem(nameof(CreateLogicSource));
      }

      /// <summary>
      /// Hides the base To, so a caller holding this object through the base type gets only the
      /// base conversion, without the column fields. If a step throws, the exception is logged and
      /// whatever result holds at that point is returned, possibly only partly filled.
      /// </summary>
      public new ILogicCSVColumn To()
      {
         ILogicCSVLogsheetItem result = m_SourceCSVTreeItem as ILogicCSVLogsheetItem;
         try
         {
            result = base.To() as ILogicCSVLogsheetItem;
            result.ColumnName = ColumnName;
            result.FieldType = Convert(FieldType);
            result.Header = Header;
            result.Name = Name;
            result.UFID = UFID;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
         return result;
      }
     
      #region IEquaitable
      public bool Equals(ILogicCSVColumn _other)
      {
         return Equals(_other as ILogicCSVLogsheetItem);
      }

      /// <summary>
      /// Equality covers name, UFID and field type only. A non-null argument that is not a log
      /// sheet item compares as not equal.
      /// </summary>
      public bool Equals(ICtrlCSVColumn _other)
      {
        var other = _other as ICtrlCSVLogsheetItem;
        return !ReferenceEquals(null, other) &&
               (Name == other.Name) &&
               (UFID == other.UFID) &&
               (FieldType == other.FieldType);
      }

      /// <summary>
      /// Calls To first, which writes the current properties into the stored logic source, then
      /// compares that object with the argument using the logic type's own equality.
      /// </summary>
      public bool Equals(ILogicCSVLogsheetItem other)
      {
         return To().Equals(other);
      }
      #endregion IEquaitable


      #endregion ICtrlDataBaseInternal Interface
   }
}
