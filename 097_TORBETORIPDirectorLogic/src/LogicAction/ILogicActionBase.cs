using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    /// <summary>
    /// Marker of every action parameter set (ActionParamsBase and the *Params interfaces).
    /// </summary>
    internal interface ILogicActionParamsBase
    {
    }

    /// <summary>
    /// Marker of the managers that own actions (BinManager, UserManager...).
    /// </summary>
    internal interface ILogicMngtActionBase
    {
    }

    /// <summary>
    /// Non-generic face of a check: the questions the caller must answer before Execute.
    /// </summary>
    internal interface ILogicActionCheckBaseBase
    {
        List<ILogicQuery> QueryList { get; }
    }

    /// <summary>
    /// Result of CheckParams: the params, the questions, and the Guid tying each parameter key to
    /// query items.
    /// </summary>
    internal interface ILogicActionCheckBase<T, U> : ILogicActionCheckBaseBase
        where T : ILogicActionParamsBase
        where U : IEquatable<U>
    {
        T Params { get; }
        Dictionary<U, Guid> ParamsGuid { get; }
        new List<ILogicQuery> QueryList { get; }
        Guid CallerGuid { get; set; }
    }

    /// <summary>
    /// Result of Execute; Params is the check it ran from.
    /// </summary>
    internal interface ILogicActionExecuteBase<T, U, V>
        where T : ILogicActionParamsBase
        where U : ILogicActionCheckBase<T, V>
        where V : IEquatable<V>
    {
        U Params { get; }
    }

    internal interface ILogicActionBase<T, U, V, W, X>
        where T : class, ILogicActionParamsBase
        where U : class, ILogicActionCheckBase<T, W>
        where V : class, ILogicActionExecuteBase<T, U, W>
        where W : IEquatable<W>
        where X : class, ILogicMngtActionBase
    {
        ReturnCodeGeneric<U> CheckParams(X _manager, T _ILogicActionParamsBase);
        ReturnCodeGeneric<V> Execute(X _manager, U _ILogicActionCheckBase);
        ReturnCode MergeQuery(List<ILogicQuery> _list, List<ILogicQuery> _queriesToAdd);
        ReturnCodeGeneric<Dictionary<Guid, List<ILogicQuery>>> GetSubQueryList(List<ILogicQuery> _QueryList, Guid _queryTypeId);
        ReturnCodeGeneric<Guid> GetAnswer(List<ILogicQuery> _QueryList, Dictionary<W, Guid> _ParamsGuid, Guid _queryTypeId, W _queryParam);
        ReturnCodeGeneric<Guid> GetAnswer(List<ILogicQuery> _QueryList, Guid _queryTypeId);
    }

    internal interface ILogicQuery
    {
        Guid Guid { get; }
        List<ILogicQueryItem> QueryList { get; }
        List<ILogicAnswerItem> AnswerList { get; }
        Dictionary<Guid, List<ILogicQuery>> SubQueryList { get; }
    }

    internal interface ILogicQueryItem
    {
        string Title { get; }
        string Description { get; }
        List<Guid> ListParams { get; }
        ILogicAnswerItem UserAnswer { get; set; }
    }

    internal interface ILogicAnswerItem
    {
        Guid Guid { get; }
        string Description { get; }
        bool IsDefault { get; }
        bool IsCancel { get; }
        bool IsGeneralizable { get; }
        bool IsLogicalDefault { get; }
    }
}
