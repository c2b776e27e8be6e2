using TORBETOR.IPDirector.Infrastructure;
using System;

namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal abstract partial class ActionBase<T, U, V, W, X>
    {
        /// <summary>
        /// Gives every unanswered query item of the check its query's logical default answer,
        /// sub queries included, before the action executes.
        /// </summary>
        protected void PreExecute(U _checkParams)
        {
            if ((_checkParams != null) && (_checkParams.QueryList != null))
            {
                for (int i = 0; i < _checkParams.QueryList.Count; i++)
                {
                    PreExecuteQuery(_checkParams.QueryList[i]);
                }
            }
        }
    }
}
