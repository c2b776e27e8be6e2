/*
 * Mirrors a logic-layer set of user shortcuts in the control layer: a target application plus an
 * observable collection of per-application shortcuts. From fills the collection from a logic
 * object and keeps that object as the source; To writes the collection back into the same source,
 * creating one if none exists, and returns it. SetInternal copies only the collection from another
 * control object. Equality and hash code follow the source logic object.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class UserShortcuts : DataBase<ICtrlUserShortcutsInternal, ILogicUserShortcuts>, ICtrlUserShortcutsPrivate
    {
        /// <summary>
        /// Application is not read or written by From, To or SetInternal, so it never travels to or
        /// from the logic layer.
        /// </summary>
        ShortcutApplicationTarget m_Application;

        public ILogicUserShortcuts SourceUserShortcuts { get; private set; }
        /// <summary>
        /// Created in the constructor and never reassigned, so Shortcuts is non-null for the whole
        /// life of the object.
        /// </summary>
        ICtrlObservableCollectionInternal<ICtrlApplicationShortcuts, ICtrlApplicationShortcutsInternal, ILogicApplicationShortcuts> m_Shortcuts;

        public ShortcutApplicationTarget Application
        {
            get { return m_Application; }
            set
            {
                if (m_Application != value)
                {
                    m_Application = value;
                }
            }
        }

        public ICtrlObservableCollection<ICtrlApplicationShortcuts> Shortcuts { get { return m_Shortcuts; } }

        protected string m_LogType = "CtrlData";

        public UserShortcuts()
            : base()
        {
            m_Shortcuts = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlApplicationShortcuts, ICtrlApplicationShortcutsInternal, ILogicApplicationShortcuts>(m_LogType);
        }

        /// <summary>
        /// Set the values from the incoming object.
        /// </summary>
        /// <param name="_obj">ctrl object</param>
        public override void SetInternal(ICtrlUserShortcutsInternal _obj)
        {
            try
            {
                // Only the collection is copied; this object's Application and SourceUserShortcuts
                // stay as they were.
                m_Shortcuts.Set(_obj.Shortcuts);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Set values from our own object.
        /// </summary>
        /// <param name="_obj">Logic object class to set the values from</param>
        public override void From(ILogicUserShortcuts _obj)
        {
            try
            {
                m_Shortcuts.From(_obj.Shortcuts);

                // Assigned after the collection copy, so if m_Shortcuts.From throws, the previous
                // source is kept.
                SourceUserShortcuts = _obj;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Return an object of the target class with its values set.
        /// </summary>
        public override ILogicUserShortcuts To()
        {
            try
            {
                // Only an object that has never received From gets a fresh logic object here;
                // later calls reuse and overwrite that same instance.
                if (SourceUserShortcuts == null)
                {
                    SourceUserShortcuts = LogicFactory.Instance.CreateILogicUserShortcuts(m_LogType);
                }

                // If this cast or the conversion fails, the exception is logged and the source is
                // returned with its earlier Shortcuts list.
                SourceUserShortcuts.Shortcuts = (List<ILogicApplicationShortcuts>)m_Shortcuts.To();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return SourceUserShortcuts;
        }

        #region IEquatable<ILogic..> and IEquatable<I..Private>

        public bool Equals(ILogicUserShortcuts other)
        {
            // Returns false whenever no source is held yet, whatever other is.
            return SourceUserShortcuts != null && SourceUserShortcuts.Equals(other);
        }

        public override bool Equals(System.Object obj)
        {
            // If parameter is IPrivate, check if Source is equal. 
            ICtrlUserShortcutsPrivate tmp = obj as ICtrlUserShortcutsPrivate;
            if (tmp != null)
            {
                // Two control objects compare equal when their source logic objects are equal, not
                // by their collections.
                return Equals(tmp.SourceUserShortcuts);
            }

            // Otherwise fall back to the default equality.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash follows the source, so it changes when From or the first To assigns one.
            return SourceUserShortcuts == null ? base.GetHashCode() : SourceUserShortcuts.GetHashCode();
        }
        #endregion
    }
}
