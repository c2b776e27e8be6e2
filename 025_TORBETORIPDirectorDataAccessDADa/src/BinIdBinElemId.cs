namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Gestion des descripteur de BinId et BinElemID
    /// </summary>
    internal class BinIdBinElemId : IDABinIdBinElemId
    {
        #region Properties

        /// <summary>
        /// Get BinId
        /// </summary>
        public int BinID { get; private set; }

        /// <summary>
        /// Get BinElemID
        /// </summary>
        public int BinElemID { get; private set; }

        #endregion

        /// <summary>
        /// Constructeur de la classe <see cref="BinIdBinElemId"/>
        /// </summary>
        /// <param name="_binId"><see cref="BinID"/></param>
        /// <param name="_binElemId"><see cref="BinElemID"/></param>
        public BinIdBinElemId(int _binId, int _binElemId)
        {
            // Both IDs are set once here; the private setters keep the pair read-only for callers.
            BinID = _binId;
            BinElemID = _binElemId;
        }
    }
}
