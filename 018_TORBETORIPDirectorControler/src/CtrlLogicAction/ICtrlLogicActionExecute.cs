/*
 * Declares how the controller runs a logic action together with its check, under a parent window
 * identified by Guid, and returns a typed result code; the overloads add silent mode, owner
 * activation or per-query custom display handlers.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAction
{
    /// <summary>
    /// A caller supplies this delegate to answer one query item itself; it receives the answer list
    /// and whether this item is the last one of the query.
    /// </summary>
    internal delegate ILogicAnswerItem CustomDisplayQuery(Guid _parentWindowGuid, ILogicQueryItem _queryItem, bool _isLastQueryItemOfQuery, Guid _queryGuid, List<ILogicAnswerItem> _answerList);
    internal interface ICtrlLogicActionExecute
    {
        ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _ActivateOwner, bool _SilentMode = false);

        ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, bool _SilentMode = false);

        ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries);

        ReturnCodeGeneric<T> Execute<T>(Guid _parentWindowGuid, ILogicMngtActionBase _actionBase, ILogicActionCheckBaseBase _actionCheck, Dictionary<Guid, CustomDisplayQuery> _customDisplayQueries, bool _SilentMode);
    }
}
