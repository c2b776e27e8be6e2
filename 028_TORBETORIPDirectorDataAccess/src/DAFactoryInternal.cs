using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;

namespace TORBETOR.IPDirector.DataAccess
{
    /// <summary>
    /// Class to create Instances of Internal DataAccess
    /// </summary>
    internal class DAFactoryInternal : FactoryBase
    {
        /// <summary>
        /// Singleton Instance to create instances
        /// </summary>
        public static DAFactoryInternal Instance
        {
            // The instance is created once, when the type is first used, and this always returns
            // that same object.
            get { return DAFactoryInternal.m_Instance; }
        }
        /// <summary>
        /// Constructor is private
        /// </summary>
        private DAFactoryInternal(): base(FrameworkList.CommonInternal,"DAFactoryInternal")
        {
        }

        /// <summary>
        /// The defaults of -1, an empty text and false let callers set only the fields they need.
        /// </summary>
        public IDAErrorMessage CreateIDAErrorMessage(
          string _creator,
          int KeyCode = -1,
          string Text = "",
          bool BroadCastError = false,
          bool CanRetry = false,
          int Category = -1,
          bool InLogfile = false,
          bool InPopup = false,
          bool InTaskBar = false,
          bool WithOSD = false)
        {
          // Arguments are boxed and passed by position, so their order must match the parameter
          // order that the instance management expects for IDAErrorMessage. Reordering them would
          // silently mix up the values.
          return this.m_InstanceManagement.CreateInstance<IDAErrorMessage>(_creator,(object) KeyCode, (object) Text, (object) BroadCastError, (object) CanRetry, (object) Category, (object) InLogfile, (object) InPopup, (object) InTaskBar, (object) WithOSD);
        }

        /// <summary>
        /// Anonymous Instance of this class
        /// </summary>
        private static DAFactoryInternal m_Instance = new DAFactoryInternal();
    }
}
