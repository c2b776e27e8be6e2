/*
 * Controller-side view of a logic directory record: ID, name, full path, scan flags, error state
 * and writability, each exposed as a property that raises a change notification when its value
 * changes. From clones the logic directory into SourceDirectory and unwraps its value holders into
 * the properties. To writes the properties back into that same stored clone, creating a new logic
 * directory first if none exists. SetInternal copies between two controller objects without
 * touching SourceDirectory. Conversion errors are logged and swallowed, so a failed call keeps
 * whichever properties were already assigned.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
   internal class Directory : DataBase<ICtrlInternalDirectory, ILogicDirectory>, ICtrlDirectoryPrivate
   {
      //##############################################################################
      private string m_Name;
      private string m_FullPath;
      private bool m_ScanInProgress;
      private bool m_ScanCancelled;
      private int m_ID;
      private CIPRemoteConstants.DirectoryError m_Error;
      private bool m_IsWritable;
      //##############################################################################

      public ILogicDirectory SourceDirectory { get; private set; }

      public int ID 
      {
         get => m_ID;
         set 
         {
            if (m_ID != value)
            {
               m_ID = value;
               OnPropertyChanged(nameof(ID));
            }
         }
      }    
      public string FullPath 
      { 
         get => m_FullPath;
         set 
         {
            if (m_FullPath != value)
            {
               m_FullPath = value;
               OnPropertyChanged(nameof(FullPath));
            }
         }
      }    
      public string Name 
      { 
         get => m_Name;
         set 
         {
            if (m_Name != value)
            {
               m_Name = value;
               OnPropertyChanged(nameof(Name));
            }
         }
      }    
      public bool ScanInProgress 
      { 
         get => m_ScanInProgress;
         set 
         {
            if (m_ScanInProgress != value)
            {
               m_ScanInProgress = value;
               OnPropertyChanged(nameof(ScanInProgress));
            }
         }
      }    
      public bool ScanCancelled    
      { 
         get => m_ScanCancelled;
         set 
         {
            if (m_ScanCancelled != value)
            {
               m_ScanCancelled = value;
               OnPropertyChanged(nameof(ScanCancelled));
            }
         }
      }    
      public CIPRemoteConstants.DirectoryError Error    
      { 
         get => m_Error;
         set 
         {
            if (m_Error != value)
            {
               m_Error = value;
               OnPropertyChanged(nameof(Error));
            }
         }
      }    
      public bool IsWritable       
      { 
         get => m_IsWritable;
         set 
         {
            if (m_IsWritable != value)
            {
               m_IsWritable = value;
               OnPropertyChanged(nameof(IsWritable));
            }
         }
      }       

      public Directory()
      {
      }

      public override void SetInternal(ICtrlInternalDirectory _obj)
      {
         try
         {
            // If the argument does not implement ICtrlDirectoryPrivate, the cast gives null, the
            // first read throws, and the catch logs it with no property changed.
            var obj = _obj as ICtrlDirectoryPrivate;

            ID = obj.ID;
            Name = obj.Name;
            FullPath = obj.FullPath;
            ScanInProgress = obj.ScanInProgress;
            ScanCancelled = obj.ScanCancelled;
            Error = obj.Error;
            IsWritable = obj.IsWritable;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
      }

      public override void From(ILogicDirectory _obj)
      {
         try
         {
            SourceDirectory = (ILogicDirectory)_obj.Clone();

            // The logic ID is converted with an explicit int cast here, while To writes it back
            // through ID.Value.
            ID = (int)SourceDirectory.ID;
            Name = SourceDirectory.Name.Value;
            FullPath = SourceDirectory.FullPath.Value;
            ScanInProgress = SourceDirectory.ScanInProgress.Value;
            ScanCancelled = SourceDirectory.ScanCancelled.Value;
            Error = SourceDirectory.Error.Value;
            IsWritable = SourceDirectory.IsWritable.Value;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
      }

      public override ILogicDirectory To()
      {
         try
         {
            // Without a prior From, a new logic directory is created here and kept, so later To
            // calls reuse it.
            if (SourceDirectory == null)
               SourceDirectory = LogicFactory.Instance.CreateILogicDirectory(nameof(ILogicDirectory));

            SourceDirectory.ID.Value = ID;
            SourceDirectory.Name.Value = Name;
            SourceDirectory.FullPath.Value = FullPath;
            SourceDirectory.ScanInProgress.Value = ScanInProgress;
            SourceDirectory.ScanCancelled.Value = ScanCancelled;
            SourceDirectory.Error.Value = Error;
            SourceDirectory.IsWritable.Value = IsWritable;
         }
         catch (Exception ex)
         {
            InfraStaticPublic.Instance.Log.AddException(this, ex);
         }
         return SourceDirectory;
      }

      public bool Equals(ILogicDirectory other)
      {
         // Compares the stored logic snapshot from the last From or To, not the current
         // properties, so edits made since then are ignored; with no snapshot the result is false.
         return SourceDirectory != null && SourceDirectory.Equals(other);
      }

      #region Object
      public override string ToString()
      {
         // Returns null until Name is assigned, because the constructor sets no fields.
         return Name;
      }

      public override bool Equals(object obj)
      {
         // Two directories are equal when their IDs match, whatever their names or paths; any
         // other object falls back to the base comparison.
         if (obj is Directory)
         {
            return ID == ((Directory)obj).ID;
         }
         return base.Equals(obj);
      }

      public override int GetHashCode()
      {
         // Hashing by ID matches Equals; for example, two objects with ID 7 compare equal and also
         // hash to 7.
         return ID;
      }

      #endregion Object
   }
}
