using System;

using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using IF = TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Sql;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Base for records that load child records along with their own row; subclasses supply the
    /// child loading in PrivateLoadFromDBHierarchy.
    /// </summary>
    abstract class HierarchicalDataObjectBase<T, U> : DataObjectBase<T, U>, IDAPrivateHierarchicalDataObject<T>
        // To set a specific class of object, use the new() constraint.
        where T : IDADataObjectBase<T>
        where U : T, new() {

        /// <summary>
        /// Stays false until a subclass has loaded every child, so a partial load leaves it false.
        /// </summary>
        private bool m_isHierarchyLoaded = false;

        protected HierarchicalDataObjectBase()
            : base() {
        }

        protected HierarchicalDataObjectBase(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght,_unicodeFlagLength) {
        }

        #region Properties
        public bool IsHierarchyLoaded { get { return m_isHierarchyLoaded; } set { m_isHierarchyLoaded = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Always loads with a lock, inside a transaction this object creates and destroys itself.
        /// </summary>
        public ReturnCode LoadFromDBHierarchy(bool _setWasChanged) {
            return LoadFromDBHierarchy(true, _setWasChanged);
        }

        /// <summary>
        /// Loads an object from the database.
        /// In the specified transaction.
        /// </summary>
        /// <param name="_dbTransaction">The transaction to use.</param>
        /// <param name="_setWasChanged">true to set was changed attribute to true after the load.</param>
        /// <returns>The return code of the operation</returns>
        public ReturnCode LoadFromDBHierarchy(IDADBTransaction _dbTransaction, bool _setWasChanged) {
            // A transaction that is not a PrivateDBTransaction reaches the subclass as null,
            // because "as" yields null instead of throwing.
            return this.PrivateLoadFromDBHierarchy(_dbTransaction as PrivateDBTransaction, false, _setWasChanged);
        }

        /// <summary>
        /// Loads an object with a lock from the database.
        /// In the specified transaction.
        /// </summary>
        /// <param name="_dbTransaction">The transaction to use.</param>
        /// <param name="_setWasChanged">true to set was changed attribute to true after the load.</param>
        /// <returns>The return code of the operation</returns>
        public ReturnCode LoadFromDBHierarchyWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged) {
            return this.PrivateLoadFromDBHierarchy(_dbTransaction as PrivateDBTransaction, true, _setWasChanged);
        }

        /// <summary>
        /// Fills the object with data coming from the database.
        /// Usable only within DataAccess library.
        /// </summary>
        /// <param name="_withLock">True to lock the corresponding line in the database.</param>
        /// <param name="_setWasChanged">true to set was changed attribute to true after the load.</param>
        /// <returns>The return code of the operation.</returns>
        private ReturnCode LoadFromDBHierarchy(bool _withLock, bool _setWasChanged) {
            // Kept outside the try so the finally block can destroy the transaction even when
            // creation or loading throws.
            IDADBTransaction dbTransaction = null;
            // Starts as NOT_OK so an exception, which is only logged here, still returns failure.
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try {
                
                dbTransaction = DataAccess.DAFactory.Instance.CreateIDADBTransaction("DataObjectBase");
                returnCode = this.PrivateLoadFromDBHierarchy(dbTransaction as PrivateDBTransaction, _withLock, _setWasChanged);
            } catch (Exception e) {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            } finally {
                if (dbTransaction != null) {
                    // The transaction is destroyed here for every outcome; the caller never sees
                    // it, so it cannot be reused or committed elsewhere.
                    DataAccess.DAFactory.Instance.Destroy(dbTransaction);
                    dbTransaction = null;
                }
            }
            return returnCode;

        }
        
        #region Callback method to define
        /// <summary>
        /// Loads from the database the object and all hierarchy (for objects which are agregated).
        /// This method has to be overridden by the upper abstract class.
        /// </summary>
        /// <param name="_withLock">true to lock in database.</param>
        /// <param name="_dbTransaction">The transation to use.</param>
        /// <param name="_setWasChanged">true to set was changed attribute to true after the load.</param>
        protected abstract ReturnCode PrivateLoadFromDBHierarchy(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged);
        #endregion
        #endregion
    }
}
