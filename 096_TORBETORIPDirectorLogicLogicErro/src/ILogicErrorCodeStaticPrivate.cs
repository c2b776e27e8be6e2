

namespace TORBETOR.IPDirector.Logic.LogicErrorServer {
    /// <summary>
    /// Internal extension of ILogicErrorCodeStatic that adds registration of new error codes.
    /// </summary>
    internal interface ILogicErrorCodeStaticPrivate: ILogicErrorCodeStatic {

        // La méthode pour ajouter un error à la factory
        void AddError ( int _code, ILogicErrorCode _error );
    }
}
