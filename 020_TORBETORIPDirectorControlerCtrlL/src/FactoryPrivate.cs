using TORBETOR.IPDirector.Infrastructure;
namespace TORBETOR.IPDirector.Controler.CtrlLogicLayoutSL
{
    /// <summary>
    /// Dedicated Factory as a storage space for all references (instances) of singleton classes
    /// </summary>
    class FactoryPrivate : FactoryPrivateBase
    {
        /// <summary>
        /// Created once during type initialization, so every caller of Instance shares this one
        /// holder; the static field is never reassigned.
        /// </summary>
        static FactoryPrivate s_Instance = new FactoryPrivate();
        public static FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }
        }
        /// <summary>
        /// The name passed to the base keeps this holder's singletons apart from other parts'
        /// holders.
        /// </summary>
        public FactoryPrivate()
            : base("CtrlLogicLayoutSL")
        {

        }
    }
}
