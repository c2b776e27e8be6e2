/*
 * Declares the view-model contract for a replace dialog. It holds Apply and Cancel commands, a
 * timeline format, a track list, current and default settings, GPI outputs and an audio
 * configuration. InitDefaultSettings and GetSettings both take the tracks, a format byte and a
 * jagged array of default matrices, with one inner byte array per matrix. Only InitDefaultSettings
 * also takes a force flag, and it returns a bool.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    interface ICtrlReplace : ICtrlLogicActionView, IGfxViewModelView, IGfxViewModelSF, IGfxViewModelSL
    {
        #region public Commands

        #region Interface

        System.Windows.Input.ICommand ApplyCommand { get; }
        System.Windows.Input.ICommand CancelCommand { get; }

        void Init();

        byte TimelineFormat { get; set; }

        List<int> Tracks { get; set; }

        ICtrlTleReplaceSettings Settings { get; set; }
        
        ICtrlTleReplaceSettings DefaultSettings { get; set; }

        ICtrlDataTimelineInfoGPIOuts GpiOuts { get; set; }

        CtrlAudioConfiguration AudioConfiguration { get; set; }

        bool InitDefaultSettings(List<int> _tracks, byte _TimelineFormat, byte[][] _defaultMatrices, bool _force);

        ICtrlTleReplaceSettings GetSettings(List<int> _tracks, byte _TimeLineFormat, byte[][] _defaultMatrices);

		#endregion Interface

        #endregion public Commands
    }
}
