/*
 * Holds four delete-choice flags (LRClip, HRClip, LRFile, HRFile) and keeps them in step with the
 * playlist manager's last-selected values. Setting a property writes through to the matching
 * PlaylistManager field and raises a change notification. Construction and GetLastSelection read
 * those fields back silently. From copies a logic object in through the setters, and To builds a
 * new logic object from the current values.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class SelectedAssetItemsChoice : DataBase<ILogicSelectedAssetItemsChoice>, 
        ICtrlSelectedAssetItemsChoiceInternal
    {
        /// <summary>
        /// Category name passed to the logger for exceptions caught in this class.
        /// </summary>
        private const string CLASSNAME = "SelectedAssetItemsChoice";
        private bool     m_LRClip; 
        private bool    m_HRClip;
        private bool    m_LRFile;
        private bool    m_HRFile;

        /// <summary>
        /// The setter acts only on a real change. It stores the value in
        /// PlaylistManager.LastSelectedLoClipToDelete before notifying, so handlers see the shared
        /// value already updated. Assigning the same value does nothing.
        /// </summary>
        public bool LRClip
        { 
            get { return m_LRClip; }
            set
            {
                if (m_LRClip != value)
                {
                    m_LRClip = value;
                    LogicStatic.Instance.PlaylistManager.LastSelectedLoClipToDelete = value;
                    OnPropertyChanged("LRClip");
                }
            }
        }

        /// <summary>
        /// Same pattern as LRClip, writing through to LastSelectedHiClipToDelete.
        /// </summary>
        public bool HRClip
        {
            get { return m_HRClip; }
            set
            {
                if (m_HRClip != value)
                {
                    m_HRClip = value;
                    LogicStatic.Instance.PlaylistManager.LastSelectedHiClipToDelete = value;
                    OnPropertyChanged("HRClip");
                }
            }
        }

        /// <summary>
        /// Same pattern, writing through to LastSelectedLoFileToDelete.
        /// </summary>
        public bool LRFile
        {
            get { return m_LRFile; }
            set
            {
                if (m_LRFile != value)
                {
                    m_LRFile = value;
                    LogicStatic.Instance.PlaylistManager.LastSelectedLoFileToDelete = value;
                    OnPropertyChanged("LRFile");
                }
            }
        }
        /// <summary>
        /// Same pattern, writing through to LastSelectedHiFileToDelete.
        /// </summary>
        public bool HRFile
        {
            get { return m_HRFile; }
            set
            {
                if (m_HRFile != value)
                {
                    m_HRFile = value;
                    LogicStatic.Instance.PlaylistManager.LastSelectedHiFileToDelete = value;
                    OnPropertyChanged("HRFile");
                }
            }
        }


        //----------------------------------
        //Constructor
        //----------------------------------
        public SelectedAssetItemsChoice()
        {
            // Each new instance starts from the choices last stored in the playlist manager.
            GetLastSelection();
        }

        /// <summary>
        /// Clears the backing fields directly, so no notification is raised and the PlaylistManager
        /// values stay unchanged. A later GetLastSelection therefore restores the stored choices.
        /// </summary>
        public void Reset()
        {
          m_LRClip = false;
            m_HRClip = false;
            m_LRFile = false;
            m_HRFile = false;
        }

        //---------------------------
        public void GetLastSelection()
        {
            // Assigns the backing fields rather than the properties, so nothing is written back
            // and no change notification fires.
            m_HRClip = LogicStatic.Instance.PlaylistManager.LastSelectedHiClipToDelete;
            m_HRFile = LogicStatic.Instance.PlaylistManager.LastSelectedHiFileToDelete;
            m_LRClip = LogicStatic.Instance.PlaylistManager.LastSelectedLoClipToDelete;
            m_LRFile = LogicStatic.Instance.PlaylistManager.LastSelectedLoFileToDelete;
        }

        //------------------------------------------------------
        public override void From(ILogicSelectedAssetItemsChoice _obj)
        {
            try
            {
                // A non-null source goes through the setters, so each changed value is written to
                // the PlaylistManager and notified. A null source only clears the local fields.
                if (_obj != null)
                {
                    LRClip = _obj.LRClip;
                    HRClip = _obj.HRClip;
                    LRFile = _obj.LRFile;
                    HRFile = _obj.HRFile;
                }
                else                
                    Reset();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(CLASSNAME, _e);
            }
        }
        
        public override ILogicSelectedAssetItemsChoice To()
        {
           ILogicSelectedAssetItemsChoice logicAssetItemsChoice = null;
            try
            {
                // If the factory throws, null is returned. If a later assignment throws, a
                // partially filled object is returned instead.
                logicAssetItemsChoice = LogicFactory.Instance.CreateILogicSelectedAssetItemsChoice("To");
                logicAssetItemsChoice.LRClip = LRClip;
                logicAssetItemsChoice.HRClip = HRClip;
                logicAssetItemsChoice.LRFile = LRFile;
                logicAssetItemsChoice.HRFile = HRFile;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(CLASSNAME, _e);
            }

            return logicAssetItemsChoice;
        }
    }
}
