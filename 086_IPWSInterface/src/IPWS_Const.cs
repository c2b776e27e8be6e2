namespace IPWSInterface
{
    /// <summary>
    /// Classe portant les constantes du WS
    /// </summary>
    public class IPWS_Const
    {
        #region Constantes

        /// <summary>
        /// Public consts are copied into calling assemblies, so rebuild those after any change.
        /// </summary>
        public const string DefaultAddress = "/IPWS";
        #region Nodes

        public const string NodeID_V01 = "IPWSNode_V01";
        #endregion

        #endregion
       
    }
}
