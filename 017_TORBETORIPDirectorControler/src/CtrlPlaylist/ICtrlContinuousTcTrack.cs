/*
 * Declares the contract for a dialog over the TC track of the playlist item in CurPL. It has
 * boolean options such as UserTCIN, LTCIN, ContinuousPerClip, ContinuousWholePl and
 * DoNotGenerateTC, a user TimeCodeGlobalInfo, and RegenMode and video format values. It also has
 * two combo lists with selected entries, plus Is...Enable flags and IsWarningVisible for the view.
 * Three options have _Checked methods that receive the new check state as a bool, and OK and
 * cancel are get-only commands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlPlaylist
{
    internal interface ICtrlContinuousTcTrack : ICtrlLogicActionView, IGfxViewModelSL
    {
        bool UserTCIN { get; set; }
        bool LTCIN { get; set; }
        bool UserTCValue { get; set; }
        bool ContinuousPerClip { get; set; }
        bool ContinuousWholePl { get; set; }
        bool DoNotGenerateTC { get; set; }
        TimeCodeGlobalInfo UserTC { get; set; }
        ICtrlIpdBasedPlaylistItem CurPL { get; set; }
        byte RegenMode { get; set; }
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }
        CIPRemoteConstants.LsmClipVideoFormatStatus FullFormatVideo { get; set; }
        bool IsWarningVisible { get; set; }

        // Combobox
        TimeCode TCTrackSetting { get; set; }
        List<String> TCTypeList { get; set; }
        List<String> DropTypeList { get; set; }
        bool DropTypeVisible { get; set; }
        /// <summary>
        /// Both selections are held as int, not as the String entries of TCTypeList and
        /// DropTypeList.
        /// </summary>
        int SelectedDropType { get; set; }
        int SelectedTCType { get; set; }

        bool IsGbTcValueEnable { get; set; }
        bool IsDropTypeEnable { get; set; }
        bool IsTcTypeEnable { get; set; }
        bool IsUserTCValueEnable { get; set; }
        bool IsUserTCEnable { get; set; }
        void Init();
        void DoNotGenerateTC_Checked(bool _checked);
        void ContinuousWholePl_Checked(bool _checked);
        void ContinuousPerClip_Checked(bool _checked);
        ICommand CancelCommand { get; } 
        ICommand OKCommand { get; }
    }
}
