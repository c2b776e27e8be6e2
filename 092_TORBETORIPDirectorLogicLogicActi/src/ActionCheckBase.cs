/*
 * Holds the state produced by checking an action's parameters: the original parameters, the query
 * trees to be answered, and a map from parameter keys of type U to Guids. Its two collections have
 * the same types as the inputs of ActionBase.GetAnswer, and are created empty and exposed by
 * reference.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal class ActionCheckBase<T, U> : ILogicActionCheckBase<T, U>, ILogicActionCheckBaseBase
        where T : ILogicActionParamsBase
                   where U : IEquatable<U>
    {
        private T m_Params = default(T);
        private List<ILogicQuery> m_QueryList = new List<ILogicQuery>();
        private Dictionary<U, Guid> m_ParamsGuid = new Dictionary<U, Guid>();

        public ActionCheckBase(T _params)
            : base()
        {
            m_Params = _params;
        }

        public T Params { get { return m_Params; } }
        public Dictionary<U, Guid> ParamsGuid { get { return m_ParamsGuid; } }
        public List<ILogicQuery> QueryList { get { return m_QueryList; } }
        public Guid CallerGuid { get; set; }
    }
}
