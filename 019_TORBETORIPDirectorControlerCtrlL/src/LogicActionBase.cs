/*
 * Gives view models built on GfxViewModelBase a set of Execute overloads that all forward to
 * LogicActionHelper.Execute. Each passes the concrete runtime type, so the helper's log entries
 * can name the view model that made the call. The overloads differ only in the defaults they fill
 * in: owner activation is true unless passed, silent mode is false unless passed, and the custom
 * display table is null unless passed. ToException lets subclasses turn a failed ReturnCode into
 * an exception.
 */
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Logic.LogicAction;
using System;
using System.Collections.Generic;
using System.Windows;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    internal abstract class LogicActionBase : GfxViewModelBase, ICtrlLogicActionBase 
    {
        #region constructor

        public LogicActionBase()
        {
        }

        #endregion constructor

        #region public and override methods

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _SilentMode = false)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, true, _SilentMode);
        }

        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _ActivateOwner, bool _SilentMode = false)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _ActivateOwner, _SilentMode);
        }


        /// <summary>
        /// The helper overload reached here fills in owner activation true and silent mode false.
        /// </summary>
        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries);
        }


        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _SilentMode)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries, true, _SilentMode);
        }


        /// <summary>
        /// A null result is ignored. Any non-null code other than ReturnCode.OK throws a plain
        /// Exception carrying the code's Description, so the caller keeps only the text and not the
        /// code itself.
        /// </summary>
        protected void ToException(ReturnCode _result)
        {
            if (_result != null && _result != ReturnCode.OK)
            {
                throw new Exception(_result.Description);
            }
        }


        #endregion public and override methods
    }
}
