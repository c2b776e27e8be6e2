/*
 * Holds one eagerly created FactoryPrivate, reachable through Instance, whose base class is
 * constructed with the name "InfraAvhWrapper".
 */
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper
{
    class FactoryPrivate:FactoryPrivateBase
    {
        private static FactoryPrivate s_Instance = new FactoryPrivate();
        public static FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }

        }

        public FactoryPrivate()
            : base("InfraAvhWrapper")
        {
        }

    }
}
