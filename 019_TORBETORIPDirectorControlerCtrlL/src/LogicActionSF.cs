/*
 * Abstract base for view models built on GfxViewModelSF, with a parent window Guid fixed at
 * construction and handed to that base. Its Execute overloads delegate to
 * LogicActionHelper.Execute, which first has the check object's questions answered and then runs
 * the action manager's Execute. this.GetType() is passed so the helper's log lines name the
 * derived class. Left-out options default to owner activation true, silent mode false and no
 * custom display table. The _parentWindowGuid given to each Execute call is passed on as is,
 * independent of the constructor's Guid.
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
using System.Windows.Controls;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    internal abstract class LogicActionSF : GfxViewModelSF, ICtrlLogicActionSF
    {
        #region constructor

        public LogicActionSF(Guid _ParentWindowGuid)
            : base(_ParentWindowGuid)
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


        /// <summary>
        /// Silent mode must be given explicitly here, while owner activation stays true.
        /// </summary>
        public ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _SilentMode)
        {
            return LogicActionHelper.Execute<T>(this.GetType(), _parentWindowGuid, _actionBase, _actionCheck, _customDisplayQueries, true, _SilentMode);
        }


        /// <summary>
        /// A null code is not treated as a failure. Only a non-null code other than ReturnCode.OK
        /// throws, with its Description as the message.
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
