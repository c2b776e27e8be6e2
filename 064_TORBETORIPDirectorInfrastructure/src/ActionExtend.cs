using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class ActionExtend
    {
        /// <summary>
        /// The action, with its exception logged instead of thrown (for the dispatcher).
        /// </summary>
        public static Action TryCatchIt(this Action _action)
        {
            return () =>
            {
                try
                {
                    _action();
                }
                catch (Exception ex)
                {
                    LogManager.Instance.AddException(ex);
                }
            };
        }
    }
}
