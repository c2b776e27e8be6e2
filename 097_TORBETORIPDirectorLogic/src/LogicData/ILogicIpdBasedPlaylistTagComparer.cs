namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System.Collections.Generic;

    /// <summary>   Interface for comparing playlist tags. </summary>
    internal interface ILogicIpdBasedPlaylistTagComparer : IComparer<ILogicIpdBasedPlaylistTag>
    {
        #region Methods
        /// <summary>   Compares two playlist tags. </summary>
        ///
        /// <param name="x">    a playlist tag. </param>
        /// <param name="y">    a playlist tag. </param>
        ///
        /// <returns>   0 if the object are same, -1 or 1 otherwise </returns>
        int Compare(ILogicIpdBasedPlaylistTag x, ILogicIpdBasedPlaylistTag y);

        #endregion
    }
}
