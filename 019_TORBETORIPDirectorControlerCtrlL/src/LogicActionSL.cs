/*
 * Abstract base for view models built on GfxViewModelSL that need to run a logic action. Each
 * Execute overload forwards to LogicActionHelper.Execute with this.GetType() as the caller type,
 * so the helper's log messages identify the derived class. Owner activation defaults to true and
 * silent mode to false when not given. The overloads without a dictionary pass no custom display
 * table, so unless silent, every question is shown with the standard message box. ToException lets
 * subclasses stop on a failed ReturnCode by throwing.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Controler.CtrlMessageBox;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    internal abstract class LogicActionSL : GfxViewModelSL, ICtrlLogicActionSL
    {
        #region constructor

        public LogicActionSL()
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


        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries);
        }


        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _SilentMode)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries, true, _SilentMode);
        }


        /// <summary>
        /// Throws a plain Exception with the code's Description for any non-null code other than
        /// ReturnCode.OK; a null code is let through.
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
