/*
 * Declares what a logging window must offer to the code that drives it. That code can switch menu
 * items and buttons on and off, push recorder and player time codes and their display type, and
 * add, remove or disable the metadata tab. It can also start and stop a timer and read the
 * window's form, grid, component container and live time-code mode. The TimeCode alias here lets
 * SetRecorderTC and SetPlayerTC use the infrastructure TimeCode type without its full namespace.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using IpdDataObject;
using IpdDataGridControl;
using RenlaNix;
using MetadataII;

using LogsheetControler;
namespace LoggingManager
{
    public interface ILoggingView
    {
        void InitAKProfile(int p);

        void TimeCodeChanged(TimeCodeGlobalInfo _TimeCode);

        void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);

        void HasControlChanged(bool _HasControl);

        void RecorderReadyStateChanged(bool _RecReady);

        void UpdateApplicationLabel(string _name);

        void ChangeBtnNewPlayerStatus(bool _enable);

        void CheckBtnNewPlayer();

        void EnableExportMenu(bool _enable);

        void EnableExportProfile(bool _enable);

        void EnableImportMenu(bool _enable);

        void EnableNewLSMenu(bool _enable);

        void EnableProperties(bool _enable);

        void EnablePrint(bool _enable);

        /// <summary>
        /// Unlike the single-flag Enable methods, this and EnableReactivate take enabled and
        /// visible as separate flags, so an implementation can show an item while keeping it
        /// disabled.
        /// </summary>
        void EnableDesactivate(bool _enable, bool _visible);

        void EnableReactivate(bool _enable, bool _visible);

        void EnableBackUpTrains(bool _enable);

        void EnableEnterTCOffset(bool _enable);

        void EnableProtectAll(bool _enable);

        void EnableRecreateAllThumbnails(bool _enable);

        void EnableDisplayCoverage(bool _enable);

        void EnableBtnNewLive(bool _enable);

        void EnableBtnNewPlayer(bool _enable);

        void EnableLinkToPC(bool _enable);

        void CheckLinkToPC(bool _check);

        void EnablePublishMenu(bool _enable);

        void RemoveMetadataTab();

        void AddMetadataTab(string _name);

        /// <summary>
        /// Typed as Control rather than Form, so any control can be returned here, not only a
        /// top-level window.
        /// </summary>
        Control LoggingForm { get; }

        IpdGridView LoggingDataGrid { get; }

        IContainer LoggingComponents { get; }

        CLogsheetControler.TCLiveMode LoggingTCLiveMode { get; }

        bool MouseDownFromGrid { get; }

        void DisableMetadataTab(bool p);

        void StartTimer();

        void StopTimer();

        void UpdateMetadataCtrl(MetadataController metadataCtrl);

        void UpdateScrollbar();

        /// <summary>
        /// The recorder has two ways to receive a time: SetRecorderTC takes a plain TimeCode, and
        /// TimeCodeChanged takes a TimeCodeGlobalInfo; the player pair below works the same way.
        /// </summary>
        void SetRecorderTC(TimeCode _tc);

        void SetTcLiveMode(CLogsheetControler.TCLiveMode.EnumMode liveMode);

        void SetPlayerTC(TimeCode _tc);

        void RefreshChannelName(string _channelName, Color _foreColor, Color _backColor);

        void PlayerTimeCodeChanged(TimeCodeGlobalInfo _Tc);

        void PlayerDisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);
    }
}
