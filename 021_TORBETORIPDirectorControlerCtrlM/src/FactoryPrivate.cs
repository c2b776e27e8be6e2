/*
 * Exposes one shared FactoryPrivate for the message-box controller, created by a static field
 * initializer and returned by Instance; the constructor passes the string "CtrlMessageBox" to
 * FactoryPrivateBase.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlMessageBox
{
    internal class FactoryPrivate : FactoryPrivateBase
    {
        #region properties
        static public FactoryPrivate Instance
        {
            get
            {
                return FactoryPrivate.s_Instance;
            }
        }
        #endregion

        /// <summary>
        /// default constructor
        /// </summary>
        public FactoryPrivate()
            : base("CtrlMessageBox")
        {
        }

        #region Fields
        /// <summary>
        /// Built once when the class is initialized, so every Instance call returns this same
        /// object.
        /// </summary>
        static private FactoryPrivate s_Instance = new FactoryPrivate();
        #endregion        
    }
}
