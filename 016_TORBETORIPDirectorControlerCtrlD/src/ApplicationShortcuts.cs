using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using CtrlStatic = TORBETOR.IPDirector.Controler.CtrlStatic;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Control for application shortcuts
    /// </summary>
    internal class ApplicationShortcuts : DataBase<ICtrlApplicationShortcutsInternal, ILogicApplicationShortcuts>, 
                                          ICtrlApplicationShortcutsInternal, IEquatable<ILogicApplicationShortcuts>
    {
        #region Private members

        /// <summary>
        /// Holds the shortcut list and target application of one application. It keeps the logic
        /// record it was loaded from, so To() can write back into that record.
        /// </summary>
        protected string m_LogType = "CtrlData";

        private ShortcutApplicationTarget m_Application;

        private ICtrlObservableCollectionInternal<ICtrlUserShortcutCommand,ICtrlUserShortcutCommandInternal,ILogicUserShortcutCommand> m_Shortcuts = null;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationShortcuts()
        {
            // The collection is created once here and never replaced. SetInternal and From fill
            // the same instance, so bindings to Shortcuts stay valid.
            m_Shortcuts = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection
                        <ICtrlUserShortcutCommand,ICtrlUserShortcutCommandInternal,ILogicUserShortcutCommand>(m_LogType);
        }

        #region Public methods

        /// <summary>
        /// Set control from other
        /// </summary>
        /// <param name="_obj">In data object</param>
        public override void SetInternal(ICtrlApplicationShortcutsInternal _obj)
        {
            // Any failure is logged and swallowed. If Set throws, Application keeps its old value.
            try
            {
                m_Shortcuts.Set(_obj.Shortcuts);
                Application = _obj.Application;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Set control from logic
        /// </summary>
        /// <param name="_obj">In data object</param>
        public override void From(ILogicApplicationShortcuts _obj)
        {
            try
            {
                // SourceApplicationShortcuts is set last. A conversion failure therefore leaves
                // the previous source in place, while the shortcut list may already hold the new
                // items.
                m_Shortcuts.From(_obj.Shortcuts);
                Application = CtrlStaticInternal.Instance.ShortcutApplicationTargetEnumConversionInternalStatic.ConvertLogicShortcutApplicationTarget(_obj.Application);
                SourceApplicationShortcuts = _obj;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Convert to logic object
        /// </summary>
        /// <returns>Logic object</returns>
        public override ILogicApplicationShortcuts To()
        {
            try
            {
                // With no logic source yet, which happens when From() was never called, a new
                // record is created. Later To() calls reuse and overwrite it.
                if (SourceApplicationShortcuts == null)
                {
                    SourceApplicationShortcuts = LogicFactory.Instance.CreateILogicApplicationShortcuts(m_LogType);
                }
                // The cast assumes the collection's To() returns a List. Any other type throws
                // here, and the exception is logged.
                SourceApplicationShortcuts.Shortcuts = (List<ILogicUserShortcutCommand>)m_Shortcuts.To();
                SourceApplicationShortcuts.Application = CtrlStaticInternal.Instance.ShortcutApplicationTargetEnumConversionInternalStatic.ConvertCtrlShortcutApplicationTarget(Application);
             }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            // On failure the source may come back partly updated, or null if the factory itself
            // failed.
            return SourceApplicationShortcuts;
        }
        #endregion

        #region ICtrlApplicationShortcuts Members

        /// <summary>
        /// Logic source
        /// </summary>
        public ILogicApplicationShortcuts SourceApplicationShortcuts { get; private set; }

        /// <summary>
        /// The application the shortcuts are linked to
        /// </summary>
        public ShortcutApplicationTarget Application
        {
            get { return m_Application; }
            // This setter raises no PropertyChanged, unlike the other data objects. Bindings are
            // not told when Application changes.
            set
            {
                if (m_Application != value)
                {
                    m_Application = value;
                }
            }
        }

        /// <summary>
        /// List of shortcuts
        /// </summary>
        public ICtrlObservableCollection<ICtrlUserShortcutCommand> Shortcuts
        {
            get { return m_Shortcuts; }
        }

        #endregion

        #region IEquatable<ILogicApplicationShortcuts> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>true if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(ILogicApplicationShortcuts other)
        {
            // Equality is delegated to the stored logic source. An object that was never loaded
            // from logic equals nothing.
            return (SourceApplicationShortcuts != null) && (SourceApplicationShortcuts.Equals(other));
        }
        #endregion

        #region Sobrecharge Object

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current object.</param>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Another control is compared through its logic source. Any other object falls back to
            // reference equality.
            ICtrlApplicationShortcutsPrivate _obj = obj as ICtrlApplicationShortcutsPrivate;

            if (_obj != null)
                return Equals(_obj.SourceApplicationShortcuts); 
            return base.Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same basis as Equals, so that equal objects hash alike. The hash changes
            // once From() or To() sets the source, so an instance should not sit in a hash set
            // while that happens.
            if(SourceApplicationShortcuts == null)
                return base.GetHashCode();
            return SourceApplicationShortcuts.GetHashCode();
        }

        #endregion
    }
}
