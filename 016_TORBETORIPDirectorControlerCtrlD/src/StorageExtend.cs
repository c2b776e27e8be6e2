/*
 * Extends a controller storage with page and bank numbers and a nested collection of child
 * storages, and presents the result as a storage node in a tree. Set copies from another
 * controller object, From loads from a logic storage-extend object and To builds a new logic
 * object. Each of them calls the base storage version first for the shared fields and then handles
 * page, bank and children. Failures are logged and swallowed. The partial declaration further down
 * adds equality against network storage logic objects.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
   internal partial class StorageExtend : Storage, ICtrlStorageExtendInternal
   {
      private ICtrlObservableCollection<ICtrlStorageExtend> m_Childs;
      public int Page
      {
         get
         {
            return (m_page);
         }
         set
         {
            if (m_page != value)
            {
               m_page = value;
               OnPropertyChanged("Page");
            }
         }
      }
      public int Bank
      {
         get
         {
            return (m_bank);
         }
         set
         {
            if (m_bank != value)
            {
               m_bank = value;
               OnPropertyChanged("Bank");
            }
         }
      }
      public ICtrlObservableCollection<ICtrlStorageExtend> Childs
      {
         get
         {
            return (m_Childs);
         }
         set
         {
            if (m_Childs != value)
            {
               m_Childs = value;
               OnPropertyChanged("Childs");
            }
         }
      }

      /// <summary>
      /// Both start at -1 and keep that value until Set or From assigns real values.
      /// </summary>
      private int m_page = -1;
      private int m_bank = -1;

      public StorageExtend()
      {
      }

      #region ICtrlCETreeNode Members

      public bool Expanded
      {
         get;
         set;
      }

      public NodeType NodeType
      {
         get { return NodeType.STORAGE; }
      }

      /// <summary>
      /// Not assigned by this class, so it stays null until a caller sets it.
      /// </summary>
      public ObservableCollection<ICtrlCETreeNode> Children
      {
         get;
         set;
      }

      #endregion ICtrlCETreeNode Members

      public override string ToString()
      {
         return Name;
      }

      public void Set(ICtrlStorageExtendInternal _obj)
      {
         try
         {
            if (_obj != null)
            {
               base.Set(_obj);
               Page = _obj.Page;
               Bank = _obj.Bank;
               // Assigns the other object's collection itself, so both objects share one child
               // collection afterwards.
               Childs = _obj.Childs;
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
      }

      public void From(ILogicStorageExtend _obj)
      {
         try
         {
            if (_obj != null)
            {
               base.From(_obj);
               Page = _obj.Page.Value;
               Bank = _obj.Bank.Value;
               // When the logic object has no children, the existing collection is left unchanged;
               // otherwise a collection is created if none exists yet and is then refilled from
               // the logic children.
               if (_obj.Childs != null)
               {
                  if (Childs == null)
                     Childs = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlStorageExtend, ICtrlStorageExtendInternal, ILogicStorageExtend>("StorageExtend");
                  ((ICtrlObservableCollectionInternal<ICtrlStorageExtend, ICtrlStorageExtendInternal, ILogicStorageExtend>)Childs).From(_obj.Childs);
               }
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
      }

      public new ILogicStorageExtend To()
      {
         ILogicStorageExtend logicSource = null;

         try
         {
            // A new logic object is built on every call rather than updating a stored one, so each
            // result is independent of earlier ones.
            logicSource = LogicFactory.Instance.CreateILogicStorageExtend("To");
            ILogicStorage logicStorage = base.To();
            // If the base conversion yields null, the new object is returned with none of the
            // storage, page, bank or child values copied.
            if (logicStorage != null)
            {
               logicSource.Set(logicStorage);
               logicSource.Page.Value = Page;
               logicSource.Bank.Value = Bank;
               if (Childs != null)
               {
                  logicSource.Childs = new List<ILogicStorageExtend>();
                  // Each child must implement ICtrlDataBaseInternal<ILogicStorageExtend>;
                  // otherwise the loop throws, the catch logs it, and the partly built object is
                  // returned.
                  foreach (ICtrlDataBaseInternal<ILogicStorageExtend> storageAssociated in Childs)
                  {
                     ILogicStorageExtend child = storageAssociated.To();
                     logicSource.Childs.Add(child);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }

         return logicSource;
      }

      public bool Equals(ILogicStorageExtend other)
      {
         bool result = false;
         try
         {
            // The base storage comparison must pass first; page, bank and name are checked only
            // after that, and any exception yields false.
            result = base.Equals(other);
            if (result)
            {
               result = (Page == other.Page.Value && Bank == other.Bank.Value && Name == other.Name.Value);
            }
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
         return result;
      }
   }

   #region ICtrlNetworkStorage interface

   internal partial class StorageExtend : Storage, ICtrlNetworkStorageExtendInternal
   {
      #region ICtrlDataBaseInternal ICtrlNetworkStorageExtendInternal

      public bool Equals(ILogicNetworkStorageExtend other)
      {
         bool result = false;

         // Only network storages that are also storage-extend objects can compare equal; any other
         // argument gives false.
         ILogicStorageExtend threadLogicSource = other as ILogicStorageExtend;
         if (threadLogicSource != null)
         {
            result = Equals(threadLogicSource);
         }

         return result;
      }

      #endregion ICtrlDataBaseInternal ICtrlNetworkStorageExtendInternal
   }

   #endregion ICtrlNetworkStorage interface
}
