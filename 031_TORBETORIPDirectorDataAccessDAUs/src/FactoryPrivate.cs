/*
 * A single factory instance, created when the class is first used, builds the user and
 * session-parameter objects by passing their concrete types to the base class's CreateInstance and
 * returns them only through their interfaces.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// Creates the user manager's own objects: the current user and the session parameters.
    /// </summary>
    internal sealed class FactoryPrivate : TORBETOR.IPDirector.Infrastructure.FactoryPrivateBase
    {
        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }

        private static FactoryPrivate s_Instance = new FactoryPrivate();

        /// <summary>
        /// The constructor is private, so the static field holds the only instance, and callers
        /// reach it through Instance.
        /// </summary>
        private FactoryPrivate()
            : base("DAUserManager")
        {
        }

        public IDAUserPrivate CreateIDAUserInternal()
        {
            return base.CreateInstance<IDAUserPrivate>(typeof(User));
        }

        public IDASessionParameter CreateIDASessionParameter()
        {
            return base.CreateInstance<IDASessionParameter>(typeof(SessionParameter));
        }
    }
}
