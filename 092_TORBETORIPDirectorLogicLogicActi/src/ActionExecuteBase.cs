/*
 * Wraps the check result that an action is executed with, exposing it read-only through Params
 * after construction.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal class ActionExecuteBase<T, U, V> : ILogicActionExecuteBase<T, U, V>
        where T : ILogicActionParamsBase
        where U : ILogicActionCheckBase<T, V>
        where V : IEquatable<V>
    {
        private U m_Params = default(U);

        public ActionExecuteBase(U _params)
            : base()
        {
            m_Params = _params;
        }

        public U Params { get { return m_Params; } }
    }
}
