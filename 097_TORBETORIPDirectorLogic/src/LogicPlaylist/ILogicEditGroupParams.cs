using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlaylist
{
    /// <summary>
    /// Parameters for editing an existing group's comment and colours.
    /// </summary>
    internal interface ILogicEditGroupParams : ILogicActionParamsBase
    {
        /// <summary>
        /// Playlist of the group
        /// </summary>
        ILogicIpdBasedPlaylistItem Pl {get; set;}
        
        /// <summary>
        /// Group of playlist elem
        /// </summary>
        ILogicIpdBasedPlaylistElem Group {get; set;}

        /// <summary>
        /// New comment for the Group
        /// </summary>
        string Comment {get; set;}
		
		/// <summary>
		/// Each colour channel is a byte, from 0 to 255.
		/// </summary>
		byte ForeColor_R {get; set;}
		byte ForeColor_G {get; set;}
		byte ForeColor_B {get; set;}
		byte BackColor_R {get; set;}
		byte BackColor_G {get; set;}
		byte BackColor_B {get; set;}		
    }
}
