using System;

namespace TORBETOR.IPDirector.Logic.LogicKeyword
{
    using TORBETOR.IPDirector.Logic.LogicAction;
    
    /// <summary>
    /// Logic action params that contains all parameters used to create dictionary action
    /// </summary>
    interface ILogicCreateDictionaryParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Gets or sets the name
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the user ID
        /// </summary>
        Int32 UserID { get; set; } 
        /// <summary>
        /// Window that owns any dialog raised while creating the dictionary.
        /// </summary>
        Guid ParentWindowGuid { get; set; }
    }
}
