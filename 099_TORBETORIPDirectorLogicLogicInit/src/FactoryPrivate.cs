/*
 * Single shared factory for the initializer module, created once in a static field that passes
 * "LogicInitializer" to its base. CreateStatistic asks the base CreateInstance for a Statistic of
 * the given name, returned as ILogicStatistic.
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    internal class FactoryPrivate : FactoryPrivateBase
    {
        private static FactoryPrivate s_Instance = new FactoryPrivate();
        public static FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }
        }
        private FactoryPrivate() : base("LogicInitializer")
        {
        }
        public ILogicStatistic CreateStatistic(string _name)
        {
            return this.CreateInstance<ILogicStatistic>(typeof(Statistic), _name);
        }
    }
}
