/*
 * Loads the nodes of a nested-set tree as a flat list, either without a filter or for one keyword
 * tree id. T must be a class implementing IDANestedSet<T>.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANestedSetStatic {
        
        ReturnCodeGeneric<List<T>> GetAllNode<T>() where T : class, IDANestedSet<T>;
        
        ReturnCodeGeneric<List<T>> GetAllNode<T>(int _keywordTreeID) where T : class, IDANestedSet<T>;
    }
}
