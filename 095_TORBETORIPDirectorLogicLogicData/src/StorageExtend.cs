/*
 * Extends Storage with page and bank numbers and a list of child storage entries. The constructor
 * runs the base constructor first and then gives Page and Bank wrappers holding -1. Childs is left
 * unset.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region StorageExtend
    internal class StorageExtend : Storage, ILogicStorageExtendInternal
    {
        #region Public Properties
        /// <summary>
        /// Page
        /// </summary>
        public DataPrimitif<int> Page { get; set; }
        /// <summary>
        /// Bank
        /// </summary>
        public DataPrimitif<int> Bank { get; set; }
        /// <summary>
        /// Childs
        /// </summary>
        public List<ILogicStorageExtend> Childs
        {
            // Childs has no initializer, so it is null until a caller assigns a list.
            get;
            set;
        }
        #endregion
        /// <summary>
        /// m_LogType
        /// </summary>
        public string m_LogType = "StorageExtend";
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public StorageExtend()
            :
            base()
        {
            // Page and Bank start as wrappers holding -1 rather than null, so they can be read
            // right after construction without a null check.
            Page = new DataPrimitif<int>(-1);
            Bank = new DataPrimitif<int>(-1);
        }
        #endregion
    }
    #endregion
}
