using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Kept apart from IDAGangedPlayers even though the method signature is the same.
    /// </summary>
    internal interface IDAGangedPlayersWithUnsync : IDALinkedTree<IDAPlayerItem>
    {
        #region Public methods
        /// <summary>
        /// Loads the players with unsync.
        /// </summary>
        /// <param name="_MainPlayerItemSerialNum">Main Player Serial Num.</param>
        /// <param name="_MainPlayerItemNum">Main Player Num.</param>
        /// <returns>ReturnCode</returns>
        ReturnCodeGeneric<bool> LoadPlayers(uint _MainPlayerItemSerialNum, byte _MainPlayerItemNum);
        #endregion Public methods
    }
}
