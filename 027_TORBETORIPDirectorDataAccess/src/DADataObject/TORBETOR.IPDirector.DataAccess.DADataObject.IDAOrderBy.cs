/*
 * Collects sort terms through Add, renders them as a string with GetOrderBy, and resets them with
 * Clear.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    
    
    internal interface IDAOrderBy<T> where T : IDADataObjectBase<T> {
        
        void Clear();
        
        string GetOrderBy();
        
        void Add(T _ObjectBase, object _Property, DAOrderType _Order);
    }
}
