/*
 * Compares two playlist columns only by their IsVisible flag.
 */
using System.Collections;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class PlaylistColumnCheckedComparer : ICtrlPlaylistColumnCheckedComparer
    {
        public PlaylistColumnCheckedComparer(){}
        #region IComparer

        /// <summary>
        /// Boolean.CompareTo puts false before true, so an ascending sort places hidden columns
        /// first. The casts are to the parameters' own type. A null x throws.
        /// </summary>
        public int Compare(TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL.ICtrlPlaylistColumn x, TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL.ICtrlPlaylistColumn y)
        {

            //La comparaison checked !
            return ((TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL.ICtrlPlaylistColumn)x).IsVisible.CompareTo(((TORBETOR.IPDirector.Controler.CtrlLogicPlaylistSL.ICtrlPlaylistColumn)y).IsVisible);
        }

        #endregion
    }
}
