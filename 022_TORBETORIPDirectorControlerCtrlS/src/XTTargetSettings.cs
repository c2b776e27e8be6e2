/*
 * A dialog model that edits a copy of a target rather than the target itself. The constructor
 * creates a separate working target, and assigning Target copies its values into that copy through
 * Set. Picking an XML unit writes the unit's ID into the copy. OK copies the working values back
 * into the original and then sets the dialog result. Cancel only sets the result, so the original
 * keeps its values. Every command handler logs its exceptions under the "XTTargetSettings" log
 * type instead of letting them propagate.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;
using System;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator
{
    /// <summary>
    /// The dialog model for the XT target settings.
    /// </summary>
    internal class XTTargetSettings : LogicActionView, ICtrlXTTargetSettings
    {
        #region Members

        /// <summary>
        /// The original target passed in through Target; the dialog writes to it only when OK runs.
        /// </summary>
        private ICtrlTargetInternal m_Target;
        /// <summary>
        /// Edited copy created in the constructor; selection changes go here so Cancel can leave
        /// the original untouched.
        /// </summary>
        private ICtrlTargetInternal m_WorkingTarget;
        private ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit> m_XMLUnits;

        /// <summary>
        /// Log type passed to both factories and to every exception log entry.
        /// </summary>
        private string m_LogType = "XTTargetSettings";

        #endregion

        #region Public methods

        /// <summary>
        /// The constructor.
        /// </summary>
        public XTTargetSettings(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
        {
            // The working target must exist before Target is assigned, because the Target setter
            // calls Set on it.
            m_WorkingTarget = CtrlFactory.Instance.CreateICtrlTarget(m_LogType) as ICtrlTargetInternal;
            m_XMLUnits = TORBETOR.IPDirector.Controler.CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>(m_LogType);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The target.
        /// </summary>
        public ICtrlTarget Target
        {
            get
            {
                return m_Target;
            }
            set
            {
                m_Target = (ICtrlTargetInternal)value;
                // Copies the incoming values into the existing working target instead of replacing
                // it, so WorkingTarget keeps returning the same object.
                m_WorkingTarget.Set((ICtrlTargetInternal)value);
            }
        }

        /// <summary>
        /// The working target.
        /// </summary>
        public ICtrlTarget WorkingTarget
        {
            get
            {
                return m_WorkingTarget;
            }
            set
            {
                // After a replacement, OK copies from the new object and selection changes edit
                // it.
                m_WorkingTarget = (ICtrlTargetInternal)value;
            }
        }

        /// <summary>
        /// The XMLUnits.
        /// </summary>
        public ICtrlObservableCollection<ICtrlXMLUnit> XMLUnits
        {
            get { return m_XMLUnits; }
            // The cast throws InvalidCastException if the value does not implement the internal
            // collection interface.
            set { m_XMLUnits = (ICtrlObservableCollectionInternal<ICtrlXMLUnit, ICtrlXMLUnitInternal, ILogicXMLUnit>)value; }
        }

        #endregion

        #region Commands

        private DelegateCommand<object> m_OKCommand;
        private DelegateCommand<object> m_CancelCommand;
        private DelegateCommand<SelectionChangedEventArgs> m_XMLUnitChangedCommand;

        /// <summary>
        /// The OK command.
        /// </summary>
        public ICommand OKCommand
        {
            get
            {
                // Created on first access and then reused, so every caller of the getter gets the
                // same command instance.
                if (m_OKCommand == null)
                {
                    m_OKCommand = new DelegateCommand<object>(ExecuteOKCommand, CanExecuteOKCommand);
                }
                return m_OKCommand;
            }
        }

        /// <summary>
        /// The cancel command.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (m_CancelCommand == null)
                {
                    m_CancelCommand = new DelegateCommand<object>(ExecuteCancelCommand, CanExecuteCancelCommand);
                }
                return m_CancelCommand;
            }
        }

        /// <summary>
        /// The XML unit changed command.
        /// </summary>
        public ICommand XMLUnitChangedCommand
        {
            get
            {
                if (m_XMLUnitChangedCommand == null)
                {
                    m_XMLUnitChangedCommand = new DelegateCommand<SelectionChangedEventArgs>(ExecuteXMLUnitChangedCommand, CanExecuteXMLUnitChangedCommand);
                }
                return m_XMLUnitChangedCommand;
            }
        }

        private void ExecuteOKCommand(object _obj)
        {
            try
            {
                // Update the target with the working values.
                m_Target.Set(m_WorkingTarget);

                // Set only after the copy succeeds; if Set throws, or Target was never assigned,
                // the exception is logged and the result stays unchanged.
                DialogResult = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// OK is always enabled; the working values are not validated before they are copied.
        /// </summary>
        private bool CanExecuteOKCommand(object _obj)
        {
            return true;
        }

        private void ExecuteCancelCommand(object _obj)
        {
            try
            {
                // Only the result changes; the working copy keeps its edits, and m_Target keeps
                // its old values.
                DialogResult = ReturnCode.CANCELLED;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        private bool CanExecuteCancelCommand(object _obj)
        {
            return true;
        }

        private void ExecuteXMLUnitChangedCommand(SelectionChangedEventArgs _obj)
        {
            try
            {
                // Only exactly one newly added item updates the ID. A cleared selection, with no
                // added items, or several additions leave XMLUnitID unchanged. For example,
                // switching from unit A to B in a single-selection list adds only B, so B's ID is
                // stored.
                if (_obj != null && _obj.AddedItems != null && _obj.AddedItems.Count == 1)
                {
                    ((ICtrlTarget)m_WorkingTarget).XMLUnitID = ((ICtrlXMLUnit)_obj.AddedItems[0]).ID;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Always enabled, so every selection change reaches the handler above.
        /// </summary>
        private bool CanExecuteXMLUnitChangedCommand(SelectionChangedEventArgs _obj)
        {
            return true;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }

        #endregion
    }
}
