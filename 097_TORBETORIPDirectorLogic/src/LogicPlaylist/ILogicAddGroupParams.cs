/*
 * Parameters for grouping elements of one playlist, with a comment text and a foreground and a
 * background colour.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    internal interface ILogicAddGroupParams : ILogicActionParamsBase
    {
        // playlist containing elems
        ILogicIpdBasedPlaylistItem Pl {get; set;}
        /// <summary>
        /// Liste des ple a transformer en  int elem
        /// </summary>
        List<ILogicIpdBasedPlaylistElem> ElemToGroup {get; set;}

        string Comment {get; set;}
		
		/// <summary>
		/// Each colour is split into three byte channels R, G and B, so each channel ranges from 0
		/// to 255.
		/// </summary>
		byte ForeColor_R {get; set;}
		byte ForeColor_G {get; set;}
		byte ForeColor_B {get; set;}
		byte BackColor_R {get; set;}
		byte BackColor_G {get; set;}
		byte BackColor_B {get; set;}
    }
}
