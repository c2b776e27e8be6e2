/*
 * Reads and writes two boolean change markers, one for nearline and one for target, and fetches a
 * string parameter by its key.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAParameterStatic {
        
        ReturnCode SetNearLineChangedStatut(bool _statut);
        
        ReturnCodeGeneric<bool> GetNearLineChangedStatut();
        
        ReturnCode SetTargetChangedStatut(bool _statut);
        
        ReturnCodeGeneric<bool> GetTargetChangedStatut();
        
        ReturnCodeGeneric<string> GetString(string _key);
    }
}
