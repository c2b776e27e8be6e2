namespace TORBETOR.IPDirector.Logic.LogicRemoteInstaller
{
    using TORBETOR.IPDirector.Infrastructure;

    /// <summary>
    /// Instantiation of class FactoryPrivate.
    /// Accessible only within this component.
    /// </summary>
    internal class FactoryPrivate : FactoryPrivateBase
    {
        /// <summary>
        /// private member to have singleton behavior
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        /// <summary>
        /// Gets the Singleton instance
        /// </summary>
        public static FactoryPrivate Instance
        {
            // The static field is initialised once when the type is first used. After that, this
            // getter always returns that same object.
            get
            {
                // The public constructor still allows other instances besides this one.
                return s_Instance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FactoryPrivate" /> class
        /// </summary>
        public FactoryPrivate()
            : base("LogicRemoteInstaller")
        {
        }
    }
}
