using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Linked tree of ganged players.
    /// </summary>
    internal interface IDAGangedPlayers : IDALinkedTree<IDAPlayerItem>
    {
        #region Public methods
       
        /// <summary>
        /// Loads from series which can include unsynchronized players.
        /// </summary>
        /// <param name="_MainPlayerItemSerialNum">Main player serial number.</param>
        /// <param name="_MainPlayerItemNum">Main player number.</param>
        /// <returns>Return value is the result of the method (Succeed or not).</returns>
        ReturnCodeGeneric<bool> LoadPlayers(uint _MainPlayerItemSerialNum, byte _MainPlayerItemNum);
        #endregion Public methods
    }
}
