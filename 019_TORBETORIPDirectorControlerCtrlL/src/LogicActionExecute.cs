/*
 * Concrete view model built on GfxViewModelSF that exposes the same four Execute overloads as the
 * abstract logic action bases. It hands each call to LogicActionHelper.Execute with this.GetType()
 * as the caller type for logging. Because it is not abstract and its constructor supplies its own
 * Guid to the base, it can be created directly wherever a ready-made executor is needed. Left-out
 * options default to owner activation true, silent mode false and no custom display table. Dispose
 * is overridden with an empty body, so disposing releases nothing here and does not call the base
 * Dispose.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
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
    internal class LogicActionExecute : GfxViewModelSF, ICtrlLogicActionView, ICtrlLogicActionExecute
    {
        #region public and override methods

        /// <summary>
        /// Each instance passes a freshly generated Guid to GfxViewModelSF rather than a
        /// caller-chosen one.
        /// </summary>
        public LogicActionExecute() : base(Guid.NewGuid())  { }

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
        /// Throws only for a non-null code other than ReturnCode.OK; a null code passes without
        /// effect.
        /// </summary>
        protected void ToException(ReturnCode _result)
        {
            if (_result != null && _result != ReturnCode.OK)
            {
                throw new Exception(_result.Description);
            }
        }


        #endregion public and override methods

        #region private methods

        protected override void Dispose(bool _explicit)
        {
        }

        #endregion private methods
    }
}
