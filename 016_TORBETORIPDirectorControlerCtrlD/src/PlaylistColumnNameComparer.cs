#region Using Directives

using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;

#endregion

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A comparer used to sort the columns
    /// </summary>
    internal class PlaylistColumnNameComparer : ICtrlPlaylistColumnNameComparer
    {
        #region IComparer<ICtrlPlaylistColumn> Members

        /// <summary>
        /// Compare 2 columns
        /// </summary>
        /// <param name="x">the first column to compare</param>
        /// <param name="y">the second column to compare</param>
        /// <returns>an integer indicating the result of the comparison</returns>
        public int Compare(ICtrlPlaylistColumn x, ICtrlPlaylistColumn y)
        {
            // Sorts by the localized header text, not by the header key, so the order follows the
            // current language and the culture-sensitive string comparison.
            return string.Compare(InfraStaticPublic.Instance.RessourceStringManagement.GetString(x.Header),
                                  InfraStaticPublic.Instance.RessourceStringManagement.GetString(y.Header));
        }


        #endregion
    }
}
