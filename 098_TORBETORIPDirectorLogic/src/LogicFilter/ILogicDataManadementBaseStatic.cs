namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// 
    /// Méthodes statiques utiles aux classes filles de LogicDataManagementBase
    /// 
    /// </summary>
    internal interface ILogicDataManadementBaseStatic
    {
        /// <summary>
        /// 
        /// Calcul la hash key correspondant
        /// 
        /// </summary>
        /// <param name="_type">type</param>
        /// <param name="_id">id</param>
        /// <returns>la key</returns>
        string CalculateHashKeyData(LogicElementType _type, int _id);

        /// <summary>
        /// 
        /// Calcul la hash key correspondant
        /// 
        /// </summary>
        /// <param name="_type">type</param>
        /// <param name="_id">id</param>
        /// <param name="_fatherKey">key du pere</param>
        /// <returns>la key</returns>
        string CalculateHashKeyStatus(LogicElementType _type, int _id, string _fatherKey);
    }
}
