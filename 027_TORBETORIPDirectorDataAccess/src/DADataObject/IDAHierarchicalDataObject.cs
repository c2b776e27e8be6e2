using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Defines Hierarchical Data object.
    /// </summary>
    /// <typeparam name="T">The type of the element</typeparam>
    internal interface IDAHierarchicalDataObject<T> : IDADataObjectBase<T> where T : IDADataObjectBase<T>
    {
        /// <summary>
        /// Get/Set a value indicating if Hierarchy (OfflineMedias, CutOptions, Track and Speed) were loaded.
        /// </summary>
        bool IsHierarchyLoaded
        {
            // Read-only; it should report true after a successful LoadFromDBHierarchy.
            get;
        }

        /// <summary>
        /// Load Hierarchy of this object
        /// </summary>
        /// <param name="_setWasChanged">Define if the loaded items should be flagged as WasChanged = false.</param>
        /// <returns>ReturnCode.Success, ReturnCode.FailInvalidParameters, ReturnCode.FailCanceled</returns>
        ReturnCode LoadFromDBHierarchy(bool _setWasChanged);

        /// <summary>
        /// Load Hierarchy of this object
        /// </summary>
        /// <param name="_dbTransaction">The Db Transaction object to keep it opened (can be null)</param>
        /// <param name="_setWasChanged">Define if the loaded items should be flagged as WasChanged = false.</param>
        /// <returns>ReturnCode.Success, ReturnCode.FailInvalidParameters, ReturnCode.FailCanceled</returns>
        ReturnCode LoadFromDBHierarchy(IDADBTransaction _dbTransaction, bool _setWasChanged);

        /// <summary>
        /// Load Hierarchy of this object with a lock
        /// </summary>
        /// <param name="_dbTransaction">The Db Transaction object to keep it opened (can be null)</param>
        /// <param name="_setWasChanged">Define if the loaded items should be flagged as WasChanged = false.</param>
        /// <returns>ReturnCode.Success, ReturnCode.FailInvalidParameters, ReturnCode.FailCanceled</returns>
        ReturnCode LoadFromDBHierarchyWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged);
    }

    
}
