/*
 * Base for view models that run logic actions and report their outcome as ReturnCode values. Every
 * Execute overload forwards to LogicActionHelper.Execute, passing GetType() so the helper sees the
 * concrete derived view type rather than this abstract class. ToException turns a failed
 * ReturnCode into a thrown Exception for callers that prefer exceptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction {

    internal abstract class LogicActionView : GfxViewModelSF, ICtrlLogicActionView, ICtrlLogicActionExecute {

        public LogicActionView(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid) {
        }

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _SilentMode = false) {
            // Owner activation is fixed to true here; use the overload with _ActivateOwner to
            // choose it.
            return LogicActionHelper.Execute<T>(GetType(), _parentWindowGuid, _actionBase, _actionCheck, true, _SilentMode);
        }

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _ActivateOwner, bool _SilentMode = false) {
            return LogicActionHelper.Execute<T>(GetType(), _parentWindowGuid, _actionBase, _actionCheck, _ActivateOwner, _SilentMode);
        }

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries) {
            // No activation or silent flag is passed, so the helper's own overload decides those.
            return LogicActionHelper.Execute<T>(GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries);
        }

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _SilentMode) {
            // Like the overload above, but with owner activation fixed to true and silent mode
            // chosen by the caller.
            return LogicActionHelper.Execute<T>(GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries, true, _SilentMode);
        }

        /// <summary>
        /// Asks the bound buttons to query CanExecute again; the DelegateCommands follow the WPF requery.
        /// </summary>
        protected void RaiseCanExecuteChanged(ICommand _command) {
            CommandManager.InvalidateRequerySuggested();
        }

        protected void ToException(ReturnCode _result) {
            // A null result counts as success just like OK, so nothing is thrown; any other code
            // becomes a plain Exception holding its Description.
            if (_result != (ReturnCode)null && _result != ReturnCode.OK) {
                throw new Exception(_result.Description);
            }
        }
    }
}
