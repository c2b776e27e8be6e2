/*
 * Controller-side tree node that holds a name and a child collection and is kept in step with a
 * logic-layer tree item. From stores a clone of the logic item in m_SourceCSVTreeItem and loads
 * the children and name. To writes the current children and name back into that same stored
 * object, creating one through the CreateLogicSource hook if none exists, so repeated To calls
 * return one instance.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    internal class CSVTreeItem : DataBase<ICtrlCSVTreeItem, ILogicCSVTreeItem>, ICtrlCSVTreeItemInternal
   {
      private ICtrlObservableCollectionInternal<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem> m_Childs;
      private string m_Name;

      /// <summary>
      /// Read by the derived log sheet item's To; null until From or To has run.
      /// </summary>
      public ILogicCSVTreeItem m_SourceCSVTreeItem;

      #region Members

      public ICtrlObservableCollection<ICtrlCSVTreeItem> Childs
      {
         get { return m_Childs; }
         set
         {
            if (m_Childs != value)
            {
               m_Childs = value as ICtrlObservableCollectionInternal<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>;
               OnPropertyChanged("Childs");
            }
         }
      }
      public string Name
      {
         get { return m_Name; }
         set
         {
            if (m_Name != value)
            {
               m_Name = value;
               OnPropertyChanged("Name");
            }
         }
      }

      #endregion Members

      public CSVTreeItem()
      {
         m_Childs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>(nameof(CSVTreeItem));
         Name = string.Empty;
      }


      #region IEquatable Interface
      public bool Equals(ILogicCSVTreeItem other)
      {
         try
         {
            // Compares name and child count only, not the children themselves; a null Name throws,
            // is caught and gives false.
            return other != null && Name.Equals(other.Name) && other.Childs.Count == Childs.Count;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
            return false;
         }
      }
      #endregion IEquatable Interface

      #region ICtrlDataBaseInternal Interface

      public override void SetInternal(ICtrlCSVTreeItem _obj)
      {
         m_Childs.Set(_obj.Childs as ICtrlObservableCollectionInternal<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>);
         Name = _obj.Name;
      }
      public override void From(ILogicCSVTreeItem _obj)
      {
         // Because this is a clone, later To calls change the copy and never the caller's logic
         // object.
         m_SourceCSVTreeItem = (ILogicCSVTreeItem)_obj.Clone();
         m_Childs.From(_obj.Childs, CtrlStaticInternal.Instance.CSVTreeItemStatic.CSVTreeItemFactory);
         Name = _obj.Name;
      }
      protected virtual ILogicCSVTreeItem CreateLogicSource()
      {
         return LogicFactory.Instance.CreateILogicCSVTreeItem(nameof(CreateLogicSource));
      }
      public override ILogicCSVTreeItem To()
      {
         try
         {
            if (m_SourceCSVTreeItem == null)
               m_SourceCSVTreeItem = CreateLogicSource();
            // Clearing before refilling makes the stored source mirror the current collection;
            // without the clear, repeated To calls would append the same children again.
            m_SourceCSVTreeItem.Childs.Clear();
            m_SourceCSVTreeItem.Childs.AddRange(m_Childs.To());
            m_SourceCSVTreeItem.Name = Name;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
         return m_SourceCSVTreeItem;
      }
      #endregion ICtrlDataBaseInternal Interface
   }
}
