/*
 * Keeps one shared factory, created when the class is first used, whose base is given the protocol
 * name "InfraZeroConfigProtocol".
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal sealed class FactoryPrivate : FactoryPrivateBase
    {
        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }
        public FactoryPrivate()
            : base ( "InfraZeroConfigProtocol")
        {
        }

        private static FactoryPrivate s_Instance = new FactoryPrivate();
    }
}
