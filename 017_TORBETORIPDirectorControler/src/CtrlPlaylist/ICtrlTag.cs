/*
 * Extends ICtrlLogicActionView with cancel, OK and tag-type commands and the element's name,
 * number, TCIN and TCOUT. It also holds the current element and TimeCode, program machine and
 * channel identifiers, Fields and IndexClip values, a selected tag, a ModeID, and five lists of
 * ICtrlIpdBasedPlaylistTagEdit. Init and WindowClosing take no arguments.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlTag : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        ICommand TagTypeChangedCommand { get; }

        string ElementName { get; set; }
        string ElementNumber { get; set; }
        TimeCodeGlobalInfo TCIN { get; set; }
        TimeCodeGlobalInfo TCOUT { get; set; }

        ICtrlIpdBasedPlaylistElem CurElem { get; set; }
        /// <summary>
        /// CurrentTC is a TimeCode, while TCIN and TCOUT use TimeCodeGlobalInfo.
        /// </summary>
        TimeCode CurrentTC { get; set; }
        uint MachinIdOfPgm { get; set; }
        int ChannelIndexOfPgm { get; set; }
        uint Fields { get; set; }
        int IndexClip { get; set; }

        ICtrlIpdBasedPlaylistTag SelectedTag { get; set; }
        ModeID PlModeID { get; set; }

        /// <summary>
        /// TagToInsert, TagToModify and TagToDelete are separate lists, held alongside OldTag and
        /// Tags, and all five share the ICtrlIpdBasedPlaylistTagEdit element type.
        /// </summary>
        List<ICtrlIpdBasedPlaylistTagEdit> TagToInsert { get; set; }
        List<ICtrlIpdBasedPlaylistTagEdit> TagToModify { get; set; }
        List<ICtrlIpdBasedPlaylistTagEdit> TagToDelete { get; set; }

        List<ICtrlIpdBasedPlaylistTagEdit> OldTag { get; set; }
        List<ICtrlIpdBasedPlaylistTagEdit> Tags { get; set; }

        void Init();
        void WindowClosing();
    }
}
