/*
 * Assembly-internal singleton that fetches static instances through the inherited instance
 * management and returns the metadata one through its internal interface.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess
{
    /// <summary>
    /// internal access to STATIC-Part of DAFactory 
    /// </summary>
    internal class DAStaticInternal : StaticBase
    {
        #region singleton

        /// <summary>
        /// one and only instance of this static class
        /// </summary>
        public static DAStaticInternal Instance { get { return DAStaticInternal.s_Instance; } }

        #endregion
        #region instance variables

        internal IDAMetaDataStaticInternal MetadataStatic
        {
          get
          {
            // The explicit cast throws InvalidCastException if the registered IDAMetaDataStatic
            // instance does not also implement IDAMetaDataStaticInternal.
            return (IDAMetaDataStaticInternal) this.m_InstanceManagement.GetStaticInstance<IDAMetaDataStatic>();
          }
        }

        internal IDAMetaDataStaticInternal UTMetadataStatic
        {
          set
          {
          }
        }

        internal IDARessourcesStatic IDARessourcesStatic
        {
          get
          {
            return this.m_InstanceManagement.GetStaticInstance<IDARessourcesStatic>();
          }
        }
        #endregion
        #region (private)constructor
        /// <summary>
        /// Constructor is private
        /// </summary>
        private DAStaticInternal()
          : base(FrameworkList.CommonInternal, "DAStaticInternal")
        {
        }
      #endregion
        /// <summary>
        /// The field initializer builds the single instance when the type initializes, and the
        /// private constructor blocks any other instance.
        /// </summary>
        private static DAStaticInternal s_Instance = new DAStaticInternal();

    }
}
