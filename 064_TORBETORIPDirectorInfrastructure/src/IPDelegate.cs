/*
 * Delegate shapes: a no-argument action, a one-object action and a typed two-argument bool test.
 */
namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class IPDelegate
    {
        public delegate void DelegateDo();

        public delegate void DelegateDoWithObject(object _object);

        public delegate bool DelegateCompare<T, U>(T _first, U _second);
    }
}
