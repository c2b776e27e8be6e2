/*
 * Runs the video shown in one video panel: a capture-device preview with or without audio, the AVH
 * stream, or a software player. It keeps the panel's mode, link colour and caption in step with
 * what is running. A static constructor loads the linked Channel entries of
 * ChannelManagement.config (in the startup folder) into a list that every instance shares.
 * StartVideo and StopVideo write per-device settings and AVH or software-player audio settings
 * back into that same file. StartVideo stops any other panel showing the same device, stops this
 * panel's own video, starts the new source and then links to a matching channel through
 * ConnectToLSM; StopVideo undoes these steps and sets the mode to STOP. Nearly every public member
 * logs exceptions and returns instead of throwing.
 */
using JallaDex;
using static RenlaNix.CIPRemoteConstants;
using RenlaNix;
using DShowNET;
using CLog = Log.CLog;
using PlayerControler;
using ScreenManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using ComponentManager;

using VideoDisplay;
using Application = System.Windows.Forms.Application;
using AVH = TORBETOR.IPDirector.Infrastructure.InfraAvhWrapper;

using VideoPanel;



namespace VideoPanel
{
    /// <summary>
    /// One instance belongs to each VideoPanel. Three pieces of state are static and shared by
    /// every panel: the running-item list, the loaded channel list and the flag that records
    /// whether audio devices have been chosen. A change made by one panel is therefore seen by all
    /// the others.
    /// </summary>
    class VideoDisplayManager
    {
        #region Attributes

        /// <summary>
        /// Log type of the video display
        /// </summary>
        private const int VIDEO_DISPLAY = 34;

        /// <summary>
        /// Settings file name, relative to the application startup path
        /// </summary>
        private const string ChannelManagementConfig = "\\ChannelManagement.config";

        /// <summary>
        /// Log type 
        /// </summary>
        private int m_LogType;

        /// <summary>
        /// Set to true when the AJA settings are set for the first time
        /// </summary>
        private static bool IsAjaSettings = false;

        /// <summary>
        /// Video mode (PC control, video only, LSM mode, etc.)
        /// </summary>
        private VideoDisplayMode m_VideoMode;

        /// <summary>
        /// a capture to catch the image coming from a TV card or a DV camera
        /// </summary>
        private Capture m_Capture;

        /// <summary>
        /// running video items on all video panels
        /// </summary>
        private static List<CVideoItem> VideoItemRunning = new List<CVideoItem>();

        /// <summary>
        /// video item assigned to this VideoPanel
        /// </summary>
        private CVideoItem m_CurrentVideoItem;

        /// <summary>
        /// VideoPanel reference
        /// </summary>
        private VideoPanel m_VideoPanel;
        
        /// <summary>
        /// Information about IpDirector Channels
        /// </summary>
        private static List<ChannelInformation> s_ChannelInformation;

        /// <summary>
        /// Controls LSM Channel in IP-Player
        /// </summary>
        private CPlayerControler m_PlayerControler;

        /// <summary>
        /// List of video items (TV cards and DV cameras)
        /// </summary>
        private List<CVideoItem> m_VideoItems;

        #endregion


        #region Properties

        /// <summary>
        /// The setter calls back into the panel on every assignment, even when the value does not
        /// change. Code that must notify the panel goes through this property; code that reads or
        /// writes m_VideoMode directly does not notify it.
        /// </summary>
        public VideoDisplayMode CurrentVideoMode
        {
            get
            {
                return m_VideoMode;
            }
            set
            {
                m_VideoMode = value;
                // Lets the panel update its display for the new mode. This is why m_VideoPanel
                // must be set before the first assignment.
                m_VideoPanel.CurrentVideoModeChanged(value);
            }
        }

        /// <summary>
        /// Non-null only while a capture mode is running; StopVideo disposes the capture and sets
        /// this back to null.
        /// </summary>
        public Capture CurrentCapture
        {
            get
            {
                return m_Capture;
            }
        }

        /// <summary>
        /// Null while stopped. Otherwise it is the item started last, and the same object is also
        /// listed in the shared running-item list.
        /// </summary>
        public CVideoItem CurrentVideoItem
        {
            get
            {
                return m_CurrentVideoItem;
            }
        }

        /// <summary>
        /// Forwards to the player controller, which exists from construction until Dispose sets it
        /// to null.
        /// </summary>
        public bool IsLinkedToPGM
        {
            get
            {
                return m_PlayerControler.IsLinkedToPGM;
            }
        }

        /// <summary>
        /// Forwarded from the player controller, like the other link properties.
        /// </summary>
        public uint MachineID
        {
            get
            {
                return m_PlayerControler.MachineID;
            }
        }

        public CPlayerControler PlayerControler
        {
            get
            {
                return m_PlayerControler;
            }
        }

        public byte PlayerNumber
        {
            get
            {
                // Forwarded from the player controller as well.
                return m_PlayerControler.PlayerNumber;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. The
        /// channel list is created before anything else, so later lookups find an empty list rather
        /// than null even when the file is missing.
        /// </summary>
        static VideoDisplayManager()
        {
            try
            {
                s_ChannelInformation = new List<ChannelInformation>();
                string l_FilePath = Application.StartupPath + ChannelManagementConfig;
                FileInfo l_FileInfo = new FileInfo(l_FilePath);
                // An absent or zero-length file is skipped, because loading an empty file as XML
                // would throw.
                if (l_FileInfo != null && l_FileInfo.Exists && l_FileInfo.Length > 0)
                {
                    readConfigFile(l_FilePath);
                }
            }
            catch (Exception E)
            {
                // A failure here is only logged, so the class still works with whatever channel
                // entries were loaded (none, if readConfigFile cleared the list).
                CLog.Log.AddException(VIDEO_DISPLAY, E);
            }
        }

        /// <summary>
        /// Builds the manager in STOP mode, with an unlinked player controller and the list of
        /// devices found on the machine.
        /// </summary>
        public VideoDisplayManager(VideoPanel _VideoPanel)
        {
            m_LogType = VIDEO_DISPLAY;

            try
            {
                // Must come before the CurrentVideoMode assignment, because the setter calls
                // m_VideoPanel.CurrentVideoModeChanged.
                m_VideoPanel = _VideoPanel;

                // display video mode
                CurrentVideoMode = VideoDisplayMode.STOP;

                m_Capture = null;
                // The list must exist before InitVideoItem appends to it.
                m_VideoItems = new List<CVideoItem>();
                InitVideoItem();

                // The controller is created unlinked; ConnectToLSM and
                // ConnectToOtherPlayerControler link it later.
                m_PlayerControler = new CPlayerControler(_VideoPanel);
                m_PlayerControler.VideoPanelAssigned = _VideoPanel;
                // Red marks the panel as not linked to a channel. ConnectToLSM and
                // ConnectToOtherPlayerControler turn it green, and DisconnectFromLSM turns it red
                // again.
                m_VideoPanel.SetPanelLinkColor(Color.Red);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }


        /// <summary>
        /// StopVideo runs first, while the controller and the panel are still set, because its
        /// teardown, its settings save and its screen refresh all use them. Only then is the
        /// controller detached and destroyed.
        /// </summary>
        public void Dispose(bool disposing)
        {
            try
            {
                StopVideo();

                m_PlayerControler.VideoPanelAssigned = null;
                m_PlayerControler.Destroy();
                m_PlayerControler = null;
                m_VideoPanel = null;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }


        /// <summary>
        /// StartVideo calls this on another panel that is showing the AVH item it wants. Unlike
        /// StopVideo, it never stops streaming or closes AVH, so the running stream stays alive and
        /// can be moved to the new window with ExpSetNewWindow.
        /// </summary>
        public void MoveAVH()
        {
            try
            {
                // Both saves must run before the mode is set to STOP. saveAvhConfigFile writes
                // nothing unless the mode is AVH or SOFTWARE_PLAYER, and saveConfigFile writes
                // nothing in STOP mode.
                saveAvhConfigFile(Application.StartupPath + ChannelManagementConfig, VideoDisplay.AvhConfig.AudioConf);
                saveConfigFile(Application.StartupPath + ChannelManagementConfig);
                DisconnectFromLSM();

                // PreviewVideo Off
                CurrentVideoMode = VideoDisplayMode.STOP;

                // Remove running video
                VideoItemRunning.Remove(m_CurrentVideoItem);
                // List.Remove simply returns false when the item is absent or null, so a panel
                // that was already idle goes through these steps without error.
                m_CurrentVideoItem = null;

                m_VideoPanel.RefreshScreen();
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }


        /// <summary>
        /// Stop the video playing (and resets this video mode)
        /// </summary>
        public void StopVideo()
        {
            // Same as StopVideo(false): the shared audio-selection flag is kept, so the next start
            // of a device with audio reuses the saved devices instead of asking again.
            try
            {
                StopVideo(false);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Stop the video playing (and resets this video mode)
        /// </summary>
        public void StopVideo(bool _UserRequest)
        {
            // The current item's settings are saved first, while the mode is not yet STOP, because
            // saveConfigFile returns early in STOP mode. The switch then tears down the active
            // source, and every path ends by unlinking, setting STOP, dropping the item from the
            // running list and refreshing the panel.
            try
            {
                // WRITE CONFIG
                saveConfigFile(Application.StartupPath + ChannelManagementConfig);

                // In STOP mode the switch does nothing, so only the unlinking and reset steps
                // below run.
                switch (CurrentVideoMode)
                {
                    case VideoDisplayMode.AVH:
                        // Writes the current AVH audio configuration and the panel ratio while the
                        // mode is still AVH.
                        saveAvhConfigFile(Application.StartupPath + ChannelManagementConfig, VideoDisplay.AvhConfig.AudioConf);

                        if (AVH.AvhWrapper.ExpIsStreaming())
                        {
                            // The stream's gain is set to -500 (all other fields left at their
                            // defaults) before streaming is stopped and AVH is closed.
                            AVH.AvhWrapper.AUDIO_CONF l_OldAudioConf = new AVH.AvhWrapper.AUDIO_CONF();
                            l_OldAudioConf.AudioGain = -500;
                            AVH.AvhWrapper.ExpSetAudioConf(l_OldAudioConf);

                            AVH.AvhWrapper.ExpStopStreaming();
                            AVH.AvhWrapper.ExpClose();

                            // Waits 100 ms after closing before the rest of the teardown runs.
                            Thread.Sleep(100);

                        }
                        break;
                    case VideoDisplayMode.CAPTURE_AUDIO_VIDEO:
                        // The preview is stopped and detached from its window before the capture
                        // is disposed. The field is then set to null so that GetProperties,
                        // TakePicture and saveConfigFile no longer see a capture.
                        if (m_Capture != null)
                        {
                            m_Capture.StopPreview();
                            m_Capture.PreviewWindow = null;
                            m_Capture.Dispose();
                            m_Capture = null;
                        }
                        // Only an explicit user stop clears the shared flag. The next start of
                        // such a device then shows the audio selection dialog again instead of
                        // reloading the saved choice.
                        if (_UserRequest)
                        {
                            IsAjaSettings = false;
                        }
                        break;
                    case VideoDisplayMode.CAPTURE_VIDEO_ONLY:
                        if (m_Capture != null)
                        {
                            m_Capture.StopPreview();
                            m_Capture.PreviewWindow = null;
                            m_Capture.Dispose();
                            m_Capture = null;
                        }
                        break;
                    case VideoDisplayMode.SOFTWARE_PLAYER:
                        // The player controller is handed to another panel: the first other panel
                        // that is stopped and either has OCXHasBeenStolen set or is the last panel
                        // in the array. Example: panels [this, B, C], with B stopped and not
                        // stolen and C stopped; i=1 fails, i=2 is the last index, so C takes the
                        // controller. If the last panel is this one and no earlier panel
                        // qualifies, no panel takes it.
                        VideoPanel[] l_VideoPanelArray = CComponentManager.componentManager.GetAllIChildFormFromType<VideoPanel>();
                        // Search other Controller to give the lock
                        for (int i = 0; i < l_VideoPanelArray.Length; i++)
                        {
                            if (l_VideoPanelArray[i] != m_VideoPanel && l_VideoPanelArray[i].CurrentVideoMode == VideoDisplayMode.STOP
                                && (l_VideoPanelArray[i].OCXHasBeenStolen || i == l_VideoPanelArray.Length - 1))
                            {
                                l_VideoPanelArray[i].ConnectToOtherPlayerControler(m_PlayerControler);
                                break;
                            }
                        }
                        break;
                }

                // Unlinking happens before STOP is set, so the link colour and caption are reset
                // while the panel still shows the old mode.
                DisconnectFromLSM();

                // PreviewVideo Off
                CurrentVideoMode = VideoDisplayMode.STOP;

                // Remove running video
                VideoItemRunning.Remove(m_CurrentVideoItem);
                m_CurrentVideoItem = null;

                m_VideoPanel.RefreshScreen();
            }
            catch (Exception e)
            {
                // Even after a failure the panel reports STOP, so later StartVideo calls do not
                // try to stop again.
                CurrentVideoMode = VideoDisplayMode.STOP;
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// An AVH item opens the AvhConfig form as a modal dialog positioned by ScreenManager
        /// relative to this panel; any other item shows its own property page, owned by this panel.
        /// </summary>
        public void DisplayProperties(CPropertiesItem _PropertiesItem)
        {
            try
            {
                if (_PropertiesItem.IsAvh)
                {
                    AvhConfig lPropertiesForm = new AvhConfig();
                    ScreenManager.ScreenManager.SetFormLocation(lPropertiesForm, m_VideoPanel);
                    lPropertiesForm.ShowDialog(m_VideoPanel);
                }
                else
                {
                    _PropertiesItem.PropertyPage.Show(m_VideoPanel);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Searches only this panel's device list, comparing monikers exactly and taking the first
        /// match. The result means "device found", not "video started", because
        /// StartVideo(CVideoItem) reports nothing and sets STOP on failure.
        /// </summary>
        public bool StartVideo(string _Moniker)
        {
            try
            {
                // find VideoItem corresponding to Device Moniker
                foreach (CVideoItem lVideoItem in m_VideoItems)
                {
                    if (lVideoItem.Moniker == _Moniker)
                    {
                        StartVideo(lVideoItem);
                        return true; // Found
                    }
                }
                // Device not Found
                return false;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return false;
            }
        }
        public void StartVideo(CVideoItem _VideoItem)
        {
            // Remembers the last other panel found showing the same device. If the AVH window
            // handover succeeds, that panel is then unlinked and set to STOP.
            VideoPanel l_VideoPanelLink = null;
            try
            {
                // A device may show on only one panel. Other panels showing it get MoveAVH for the
                // AVH item, which keeps the stream alive for handover, or StopVideo for any other
                // device, which releases it. Each is followed by a 500 ms pause.
                foreach (VideoPanel l_VideoPanelItem in CComponentManager.componentManager.GetAllIChildFormFromType<VideoPanel>())
                {
                    if (l_VideoPanelItem != m_VideoPanel && l_VideoPanelItem.VideoDeviceMoniker == _VideoItem.Moniker)
                    {
                        l_VideoPanelLink = l_VideoPanelItem;
                        if (_VideoItem.IsAvh)
                        {
                            l_VideoPanelItem.MoveAVH();
                            Thread.Sleep(500);
                        }
                        else
                        {
                            l_VideoPanelItem.StopVideo();
                            Thread.Sleep(500);
                        }

                    }
                }
                // if a video is already running
                if (CurrentVideoMode != VideoDisplayMode.STOP)
                {
                    // This panel's own video is stopped, followed by a 5 second pause before the
                    // new source is opened.
                    StopVideo();
                    Thread.Sleep(5000);
                }

                // check if device already running
                bool lVideoAlreadyRunning = false;
                // Compares with CVideoItem.Equals against every item running on any panel.
                foreach (CVideoItem lVideoItem in VideoItemRunning)
                {
                    if (lVideoItem.Equals(_VideoItem))
                    {
                        lVideoAlreadyRunning = true;
                        break;
                    }
                }
                // Only a non-AVH device already running elsewhere is refused. The AVH stream can
                // be redirected to a new window and so may be "running" already.
                if (lVideoAlreadyRunning && !_VideoItem.IsAvh)
                {
                    CurrentVideoMode = VideoDisplayMode.STOP;
                    // The finally block still refreshes the panel after this early return.
                    return;
                }

                // start new video
                if (_VideoItem.IsAvh)
                {
                    // Becomes true only if an initialized AVH accepts this panel's picture box as
                    // its new output window.
                    bool newWindowAccepted = false;
                    if (AVH.AvhWrapper.ExpIsInitialized())
                    {
                        // First we try to dynamically set the new window
                        m_VideoPanel.PctBoxVideo.BackColor = System.Drawing.Color.FromArgb(1, 1, 1);
                        // Moves the existing stream into this panel without restarting it.
                        newWindowAccepted = AVH.AvhWrapper.ExpSetNewWindow(m_VideoPanel.PctBoxVideo.Handle);
                        if (newWindowAccepted)
                        {
                            // The old panel is set to STOP through its manager's property rather
                            // than StopVideo, because StopVideo would stop the stream this panel
                            // has just taken over.
                            if (l_VideoPanelLink != null)
                            {
                                l_VideoPanelLink.m_VideoDisplayManager.DisconnectFromLSM();
                                l_VideoPanelLink.m_VideoDisplayManager.CurrentVideoMode = VideoDisplayMode.STOP;
                                l_VideoPanelLink.RefreshScreen();
                            }
                            this.CurrentVideoMode = VideoDisplayMode.AVH;

                            // Add running video
                            VideoItemRunning.Remove(m_CurrentVideoItem);
                            // The previous item is removed first, so the running list never holds
                            // two entries for this panel.
                            m_CurrentVideoItem = _VideoItem;
                            VideoItemRunning.Add(m_CurrentVideoItem);
                        }
                    }

                    // Reached when AVH was not initialized or refused the new window.
                    if (!newWindowAccepted)
                    {
                        // Then, if it was not possible, we try to stop all streams and redo the init
                        if (AVH.AvhWrapper.ExpIsInitialized())
                        {
                            // Other panels still showing the AVH item are stopped, with a 5 second
                            // pause after each, before a full restart.
                            foreach (IpdInterfaces.IVideoPanel l_VideoPanelItem in CComponentManager.componentManager.GetAllIChildFormFromType<IpdInterfaces.IVideoPanel>())
                            {
                                if (l_VideoPanelItem != m_VideoPanel && l_VideoPanelItem.VideoDeviceMoniker == _VideoItem.Moniker)
                                {
                                    l_VideoPanelItem.StopVideo();
                                    Thread.Sleep(5000);
                                }
                            }
                        }

                        // then perform a full init / start
                        m_VideoPanel.PctBoxVideo.BackColor = System.Drawing.Color.FromArgb(1, 1, 1);
                        // A non-zero return code means failure. An init failure is logged and sets
                        // STOP, but streaming is still attempted, and the start result below
                        // decides the final mode.
                        int i_avh_ret = AVH.AvhWrapper.ExpInitAllWithLog(m_VideoPanel.PctBoxVideo.Handle, CLog.Log.DefaultTORBETORLogDirectory + "\\IP-Director\\IP-Director\\Log\\AvhStream.log");
                        if (i_avh_ret != 0)
                        {
                            this.CurrentVideoMode = VideoDisplayMode.STOP;
                            CLog.Log.AddError(m_LogType, "VideoDisplay - Devices_Click - AVH INIT ERROR CODE " + i_avh_ret);
                        }
                        i_avh_ret = AVH.AvhWrapper.ExpStartStreaming();
                        if (i_avh_ret != 0)
                        {
                            this.CurrentVideoMode = VideoDisplayMode.STOP;
                            CLog.Log.AddError(m_LogType, "VideoDisplay - Devices_Click - AVH INIT START CODE " + i_avh_ret);
                        }
                        else
                        {
                            this.CurrentVideoMode = VideoDisplayMode.AVH;

                            // Add running video
                            m_CurrentVideoItem = _VideoItem;
                            // The item is added after a successful start, so StartVideo's
                            // duplicate check and StopVideo's removal see it.
                            VideoItemRunning.Add(m_CurrentVideoItem);
                            CLog.Log.AddLog(m_LogType, "Devices_Click - AVH started");

                            AVH.AvhWrapper.AUDIO_CONF l_AudioConf = new AVH.AvhWrapper.AUDIO_CONF();
                            // This read works only because the mode was set to AVH just above;
                            // readAvhConfigFile reads AvhConfig entries only in AVH mode. A saved
                            // Ratio also updates the panel and refreshes it.
                            if (readAvhConfigFile(Application.StartupPath + ChannelManagementConfig, ref l_AudioConf))
                            {
                                Thread.Sleep(100);
                                // A saved audio setting is applied 100 ms after it has been read.
                                VideoDisplay.AvhConfig.SetAudio(l_AudioConf);
                            }
                        }
                    }
                }
                else if (_VideoItem.Name.IndexOf("AJA", 0) >= 0)
                {
                    // This branch handles devices whose name contains the marker text tested here.
                    // They are captured with audio, in NTSC or PAL frame settings taken from the
                    // dialog or from the saved settings.
                    Filter l_inputAudio = null;
                    Filter l_recordAudio = null;
                    bool isNtsc = false;
                    // Returns the saved VideoDisplaySettings element for this moniker, or null if
                    // there is none or the read fails.
                    VideoDisplaySettings vds = readVideoSettingsInConfigFile(Application.StartupPath + ChannelManagementConfig
                        , _VideoItem.Moniker);
                    Filters sysFilter = new Filters();
                    ArrayList audioInput = new ArrayList();
                    ArrayList audioRecord = new ArrayList();
                    // The first time (the flag is shared by all panels), audio devices are offered
                    // for selection. Input devices must contain the marker text in their
                    // upper-cased name; record devices must also contain "AUDIO". Any saved choice
                    // is preselected, and the flag is set only when the user confirms with OK.
                    if (!IsAjaSettings)
                    {
                        for (int i = 0; i < sysFilter.AudioInputDevices.Count; i++)
                        {
                            if (sysFilter.AudioInputDevices[i].Name.ToUpper().IndexOf("AJA", 0) >= 0)
                            {
                                audioInput.Add(sysFilter.AudioInputDevices[i]);
                            }
                        }
                        for (int i = 0; i < sysFilter.AudioRecordDevices.Count; i++)
                        {
                            if (sysFilter.AudioRecordDevices[i].Name.ToUpper().IndexOf("AJA", 0) >= 0
                                && sysFilter.AudioRecordDevices[i].Name.ToUpper().IndexOf("AUDIO", 0) >= 0)
                            {
                                audioRecord.Add(sysFilter.AudioRecordDevices[i]);
                            }
                        }
                        AJAAudioSelect lAjaAudioSelectform = new AJAAudioSelect(audioInput, audioRecord);
                        if (vds != null)
                        {
                            lAjaAudioSelectform.selectCombos(vds);
                        }
                        if (lAjaAudioSelectform.ShowDialog(m_VideoPanel) == DialogResult.OK)
                        {
                            l_inputAudio = lAjaAudioSelectform.AudioInputFilter;
                            l_recordAudio = lAjaAudioSelectform.AudioRecordFilter;
                            isNtsc = lAjaAudioSelectform.IsNtsc;
                            IsAjaSettings = true;
                        }
                    }
                    else // Second time just reload the existing settings
                    {
                        // Later starts pick the devices whose names exactly match the saved
                        // AudioInput and AudioRecord. Without saved settings or a match, they stay
                        // null and the capture gets no such device.
                        for (int i = 0; i < sysFilter.AudioInputDevices.Count; i++)
                        {
                            if (sysFilter.AudioInputDevices[i].Name.ToUpper().IndexOf("AJA", 0) >= 0
                                    && vds != null && sysFilter.AudioInputDevices[i].Name == vds.AudioInput)
                            {
                                l_inputAudio = sysFilter.AudioInputDevices[i];
                                break;
                            }
                        }
                        for (int i = 0; i < sysFilter.AudioRecordDevices.Count; i++)
                        {
                            if (sysFilter.AudioRecordDevices[i].Name.ToUpper().IndexOf("AJA", 0) >= 0
                                    && sysFilter.AudioRecordDevices[i].Name.ToUpper().IndexOf("AUDIO", 0) >= 0
                                    && vds != null && sysFilter.AudioRecordDevices[i].Name == vds.AudioRecord)
                            {
                                l_recordAudio = sysFilter.AudioRecordDevices[i];
                                break;
                            }
                        }

                        // Only this exact string, which saveConfigFile writes for NTSC items,
                        // selects NTSC. Any other value, or no saved settings, means PAL.
                        if (vds != null && vds.VideoFormat == "NTSC - 29.97")
                        {
                            isNtsc = true;
                        }
                    }
                    // Set only if the dialog was confirmed now or earlier; a cancelled dialog
                    // falls through to STOP below.
                    if (IsAjaSettings)
                    {
                        m_Capture = new Capture(_VideoItem.VideoFilter, l_inputAudio, l_recordAudio, m_VideoPanel.PctBoxVideo);
                        if (isNtsc)
                        {
                            // NTSC is captured at 29.97 fps and 720x486. The item stores the size
                            // and IsNTSC, which saveConfigFile later turns into the "NTSC - 29.97"
                            // attribute.
                            m_Capture.FrameRate = 29.97;
                            m_Capture.FrameSize = new Size(720, 486);
                            _VideoItem.VideoFilterHeight = 486;
                            _VideoItem.VideoFilterWidth = 720;
                            _VideoItem.IsNTSC = true;
                        }
                        else
                        {
                            // PAL is captured at 25 fps and 720x576, and IsNTSC is cleared so the
                            // settings are saved as "PAL - 25.00".
                            m_Capture.FrameRate = 25;
                            m_Capture.FrameSize = new Size(720, 576);
                            _VideoItem.VideoFilterHeight = 576;
                            _VideoItem.VideoFilterWidth = 720;
                            _VideoItem.IsNTSC = false;
                        }
                        // The preview starts before the mode is set. If StartPreview throws, the
                        // catch below leaves the panel in STOP.
                        m_Capture.StartPreview();
                        CurrentVideoMode = VideoDisplayMode.CAPTURE_AUDIO_VIDEO;

                        // Add running video
                        m_CurrentVideoItem = _VideoItem;
                        VideoItemRunning.Add(m_CurrentVideoItem);
                    }
                    else
                    {
                        // Clearing the flag makes the next start show the selection dialog again.
                        CurrentVideoMode = VideoDisplayMode.STOP;
                        IsAjaSettings = false;
                    }
                }
                else
                {
                    // Any other device is previewed without audio devices.
                    m_Capture = new Capture(_VideoItem.VideoFilter, null, null, m_VideoPanel.PctBoxVideo);
                    m_Capture.StartPreview();
                    CurrentVideoMode = VideoDisplayMode.CAPTURE_VIDEO_ONLY;

                    // Add running video
                    m_CurrentVideoItem = _VideoItem;
                    VideoItemRunning.Add(m_CurrentVideoItem);
                }

                // A panel is linked to a channel only when a source actually started. ConnectToLSM
                // does nothing unless a linked Channel entry names this moniker.
                if (CurrentVideoMode != VideoDisplayMode.STOP)
                {
                    ConnectToLSM(_VideoItem.Moniker);
                }
            }
            catch (Exception e)
            {
                // Any failure leaves the panel stopped with no current item.
                CurrentVideoMode = VideoDisplayMode.STOP;
                m_CurrentVideoItem = null;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // The refresh runs after success, after failure and after the early return. It has
                // its own try so that a refresh error is logged rather than thrown from the
                // finally block.
                try
                {
                    m_VideoPanel.RefreshScreen();
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);
                }
            }
        }
        /// <summary>
        /// The channel is mapped to its configured moniker, and the method reports whether any
        /// panel other than this one is showing a device with that moniker.
        /// </summary>
        public bool IsChannelOpenAnyWhere(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                string l_Moniker = GetMonikerFromChannel(_SerialNum, _PlayerChannelIndex);

                foreach (IpdInterfaces.IVideoPanel l_VideoPanelItem in CComponentManager.componentManager.GetAllIChildFormFromType<IpdInterfaces.IVideoPanel>())
                {
                    if (l_VideoPanelItem != m_VideoPanel && l_VideoPanelItem.VideoDeviceMoniker == l_Moniker)
                    {
                        return true;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return false;
        }
        /// <summary>
        /// Instance wrapper that logs a failure and reports false.
        /// </summary>
        public bool IsChannelAvailable(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                return sIsChannelAvailable(_SerialNum, _PlayerChannelIndex);
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return false;
        }
        /// <summary>
        /// True when a loaded entry has the same serial number and channel index. Only entries
        /// marked Linked are loaded, so an unlinked or unknown channel reports false.
        /// </summary>
        public static bool sIsChannelAvailable(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                foreach (ChannelInformation lChannelinfo in s_ChannelInformation)
                {
                    if (lChannelinfo.SerialNum == _SerialNum && lChannelinfo.Num == _PlayerChannelIndex)
                    {
                        return true;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(VIDEO_DISPLAY, E);
            }

            return false;
        }

        /// <summary>
        /// AVH mode gives a single item built with the parameterless constructor. The capture modes
        /// give one item per property page of the running capture. STOP and SOFTWARE_PLAYER give an
        /// empty list.
        /// </summary>
        public List<CPropertiesItem> GetProperties()
        {
            List<CPropertiesItem> l_PropertiesItemList = new List<CPropertiesItem>();

            try
            {
                switch (CurrentVideoMode)
                {
                    case VideoDisplayMode.AVH:
                        l_PropertiesItemList.Add(new CPropertiesItem());
                        break;
                    case VideoDisplayMode.CAPTURE_AUDIO_VIDEO:
                    case VideoDisplayMode.CAPTURE_VIDEO_ONLY:
                        foreach (PropertyPage lPropertyPage in m_Capture.PropertyPages)
                        {
                            l_PropertiesItemList.Add(new CPropertiesItem(lPropertyPage));
                        }
                        break;
                    case VideoDisplayMode.STOP:
                    case VideoDisplayMode.SOFTWARE_PLAYER:
                    default:
                        break;
                }

                return l_PropertiesItemList;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                // A failure part-way through returns an empty list rather than a partial one.
                l_PropertiesItemList.Clear();
                return l_PropertiesItemList;
            }
        }
        /// <summary>
        /// Returns the same list the manager searches in StartVideo and ConnectToChannel, not a
        /// copy.
        /// </summary>
        public List<CVideoItem> GetVideoItem()
        {
            try
            {
                return m_VideoItems;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return null;
            }
        }
        /// <summary>
        /// Appends one item per video input device, then one item built with the parameterless
        /// constructor if AVH is present. The two steps have separate try blocks, so a failed
        /// device enumeration does not stop the AVH item from being added. Items are appended
        /// without clearing the list first.
        /// </summary>
        public void InitVideoItem()
        {
            try
            {
                try
                {
                    Filters l_VideoList = new Filters();
                    for (int i = 0; i < l_VideoList.VideoInputDevices.Count; i++)
                    {
                        m_VideoItems.Add(new CVideoItem(l_VideoList.VideoInputDevices[i]));
                    }
                }
                catch (System.NotSupportedException ex)
                {
                    // Only the message of this exception type is logged.
                    CLog.Log.AddException(m_LogType, "QRT (Throwed exception, should be managed in another way) Error.Message = " + ex.Message);
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);
                }

                try
                {
                    if (AVH.AvhWrapper.ExpIsAvhPresent())
                    {
                        m_VideoItems.Add(new CVideoItem());
                    }
                }
                catch (Exception E)
                {
                    CLog.Log.AddException(m_LogType, E);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                // Reached only if the logging in the inner handlers fails; the list is then
                // emptied.
                m_VideoItems.Clear();
            }
        }

        /// <summary>
        /// Reads VideoDisplay.config file to retrieve display settings
        /// for given webcam moniker
        /// </summary>
        /// <param name="_FilePathChannelManagement"></param>
        /// <param name="_VideoDeviceMonikerString"></param>
        /// <returns></returns>
        private VideoDisplaySettings readVideoSettingsInConfigFile(string _FilePathChannelManagement, string _VideoDeviceMonikerString)
        {
            // Loads the file and walks the children of its last top-level node (the root element).
            // It returns the first VideoDisplaySettings element whose VideoDisplayDeviceMoniker
            // equals the given moniker. Channel entries are ignored. The result is null when the
            // file is missing, nothing matches or a read fails.
            try
            {
                if (_FilePathChannelManagement != null && _FilePathChannelManagement != ""
                    && File.Exists(_FilePathChannelManagement))
                {
                    ConfigXmlDocument l_Doc = new ConfigXmlDocument();
                    l_Doc.Load(_FilePathChannelManagement);

                    // The foreach casts every child to XmlElement. Any other kind of child node
                    // throws, and the outer catch logs it and returns null.
                    foreach (XmlElement l_Node in l_Doc.LastChild)
                    {
                        if (l_Node.Name == "Channel")
                        {
                            //skip
                        }
                        else if (l_Node.Name == "VideoDisplaySettings")
                        {
                            //[good] <VideoDisplaySettings 
                            //      VideoFormat = "" 
                            //      AudioInput=""
                            //      AudioRecord=""
                            //      VideoDisplayDeviceMoniker = "@device:pnp:\\\\?\\pci#ven_10e8&dev_8039&subsys_00d01338&rev_10#3&267a616a&0&00e1#{65e8773d-8f56-11d0-a3b9-00a0c9223196}\{ccff0d30-d493-4c42-a619-d19ca470309a}"
                            //      />
                            try
                            {
                                string moniker = l_Node.GetAttribute("VideoDisplayDeviceMoniker");
                                if (moniker == _VideoDeviceMonikerString)
                                {
                                    VideoDisplaySettings vds = new VideoDisplaySettings();
                                    vds.VideoFormat = l_Node.GetAttribute("VideoFormat");
                                    vds.AudioInput = l_Node.GetAttribute("AudioInput");
                                    vds.AudioRecord = l_Node.GetAttribute("AudioRecord");
                                    vds.VideoDisplayDeviceMoniker = l_Node.GetAttribute("VideoDisplayDeviceMoniker");
                                    return vds;
                                }
                            }
                            catch
                            {
                                // An attribute read failure returns null here without logging.
                                return null;
                            }
                        }
                    }
                }

            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return null;
        }

        /// <summary>
        /// Stores user preferences in the config file using XML format
        /// </summary>
        private void saveConfigFile(string _FilePathChannelManagement)
        {
            // Does nothing in STOP mode, so callers must save before they set STOP. It updates the
            // VideoDisplaySettings element whose moniker matches the current item, or appends a
            // new one, and then writes the whole file back. A missing file starts from an empty
            // Settings root.
            bool l_UpdateDone = false;

            try
            {
                if (m_VideoMode != VideoDisplayMode.STOP 
                    && _FilePathChannelManagement != null && _FilePathChannelManagement != "")
                {
                    ConfigXmlDocument l_Doc = new ConfigXmlDocument();

                    if (File.Exists(_FilePathChannelManagement))
                    {
                        l_Doc.Load(_FilePathChannelManagement);
                    }
                    else
                    {
                        l_Doc.LoadXml("<?xml version='1.0' ?>" +
                                      "<Settings></Settings>");
                    }

                    // Only the root element's direct children are searched.
                    foreach (XmlElement l_Node in l_Doc.LastChild)
                    {
                        if (l_Node != null)
                        {
                            if (l_Node.Name == "Channel")
                            {
                                //skip
                            }
                            else if (l_Node.Name == "VideoDisplaySettings")
                            {
                                //[good] <VideoDisplaySettings 
                                //      VideoFormat = "" 
                                //      AudioInput=""
                                //      AudioRecord=""
                                //      VideoDisplayDeviceMoniker = "@device:pnp:\\\\?\\pci#ven_10e8&dev_8039&subsys_00d01338&rev_10#3&267a616a&0&00e1#{65e8773d-8f56-11d0-a3b9-00a0c9223196}\{ccff0d30-d493-4c42-a619-d19ca470309a}"
                                //      />
                                string l_Moniker = l_Node.GetAttribute("VideoDisplayDeviceMoniker");
                                // The update applies only to the element for the device currently
                                // shown.
                                if (l_Moniker != null && m_CurrentVideoItem != null && m_CurrentVideoItem != null
                                    && m_CurrentVideoItem.Moniker != null
                                    && l_Moniker == m_CurrentVideoItem.Moniker)
                                {
                                    l_UpdateDone = true;
                                    // With a capture, the video format and audio device names are
                                    // written, with an empty string for a missing audio device.
                                    // AVH and the software player have no capture, so all three
                                    // attributes are written empty.
                                    if (m_Capture != null)
                                    {
                                        if (m_CurrentVideoItem.IsNTSC)
                                        {
                                            l_Node.SetAttribute("VideoFormat", "NTSC - 29.97");
                                        }
                                        else
                                        {
                                            l_Node.SetAttribute("VideoFormat", "PAL - 25.00");
                                        }
                                        l_Node.SetAttribute("AudioInput", m_Capture.AudioInputDevice != null ? m_Capture.AudioInputDevice.Name : "");
                                        l_Node.SetAttribute("AudioRecord", m_Capture.AudioRecordDevice != null ? m_Capture.AudioRecordDevice.Name : "");
                                    }
                                    else
                                    {
                                        l_Node.SetAttribute("VideoFormat", "");
                                        l_Node.SetAttribute("AudioInput", "");
                                        l_Node.SetAttribute("AudioRecord", "");
                                    }
                                    l_Node.SetAttribute("VideoDisplayDeviceMoniker", m_CurrentVideoItem.Moniker);
                                    // Only the first matching element is updated.
                                    break;
                                }
                            }
                        }
                    }

                    //Entry was not found so we have to create a new one // PASS THERE ONLY WHEN MODE <> STOP 
                    if (!l_UpdateDone)
                    {
                        // No matching element was found, so one is created with the same
                        // attributes as the update branch.
                        XmlElement l_NodeNew;
                        l_NodeNew = l_Doc.CreateElement("VideoDisplaySettings");
                        if (m_Capture != null)
                        {
                            if (m_CurrentVideoItem.IsNTSC)
                            {
                                l_NodeNew.SetAttribute("VideoFormat", "NTSC - 29.97");
                            }
                            else
                            {
                                l_NodeNew.SetAttribute("VideoFormat", "PAL - 25.00");
                            }
                            l_NodeNew.SetAttribute("AudioInput", m_Capture.AudioInputDevice != null ? m_Capture.AudioInputDevice.Name : "");
                            l_NodeNew.SetAttribute("AudioRecord", m_Capture.AudioRecordDevice != null ? m_Capture.AudioRecordDevice.Name : "");
                        }
                        else
                        {
                            l_NodeNew.SetAttribute("VideoFormat", "");
                            l_NodeNew.SetAttribute("AudioInput", "");
                            l_NodeNew.SetAttribute("AudioRecord", "");
                        }
                        // The moniker attribute is written only when a current item exists.
                        if (m_CurrentVideoItem != null)
                        {
                            l_NodeNew.SetAttribute("VideoDisplayDeviceMoniker", m_CurrentVideoItem.Moniker);
                        }
                        l_Doc.LastChild.AppendChild(l_NodeNew);
                    }

                    // The file is written on every call that gets past the mode check, even when
                    // no value changed.
                    l_Doc.Save(_FilePathChannelManagement);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }

        /// <summary>
        /// Runs the full read but discards the AVH audio values. It is used in SOFTWARE_PLAYER
        /// mode, where the values read go straight to the player controller.
        /// </summary>
        private  bool readAvhConfigFile(string _FilePathChannelManagement)
        {
            AVH.AvhWrapper.AUDIO_CONF l_AudioConf = new AVH.AvhWrapper.AUDIO_CONF();
            return readAvhConfigFile(_FilePathChannelManagement, ref l_AudioConf);
        }
        /// <summary>
        /// What is read depends on the mode at call time. AVH reads the AvhConfig Gain, Left, Right
        /// and optional Ratio into the struct and the panel; SOFTWARE_PLAYER reads
        /// SoftwarePlayerConfig into the player controller. True is returned for the first such
        /// element that parses; an element that fails to parse is skipped and the search goes on.
        /// Any other mode returns false.
        /// </summary>
        private bool readAvhConfigFile(string _FilePathChannelManagement, ref AVH.AvhWrapper.AUDIO_CONF _audioConf)
        {
            try
            {
                if (_FilePathChannelManagement != null && _FilePathChannelManagement != "" && File.Exists(_FilePathChannelManagement))
                {
                    ConfigXmlDocument l_Doc = new ConfigXmlDocument();
                    l_Doc.Load(_FilePathChannelManagement);
                    foreach (XmlElement node in l_Doc.LastChild)
                    {
                        if (m_VideoMode == VideoDisplayMode.AVH)
                        {
                            if (node.Name == "AvhConfig")
                            {
                                //Read the Ratio, the Gain, Left, Right and store them in a struct
                                //storing the AvhConfig attributes into AUDIO_CONF struct
                                // <AvhConfig Ratio="1.3333333333333333" Gain="0" Left="2" Right="2" />

                                try
                                {
                                    int l_Left = int.Parse(node.GetAttribute("Left"));
                                    int l_Right = int.Parse(node.GetAttribute("Right"));

                                    _audioConf.AudioGain = int.Parse(node.GetAttribute("Gain"));
                                    // Converts the stored Left/Right pair back into the struct's
                                    // output selection; saveAvhConfigFile stores it with the
                                    // inverse call, GetLeftRightFromSelectOut.
                                    _audioConf.SelectOut = AVH.AvhWrapper.GetSelectOut(l_Left, l_Right);
                                    if (node.HasAttribute("Ratio"))
                                    {
                                        // Parsed with the current culture, just as
                                        // saveAvhConfigFile writes it with ToString.
                                        m_VideoPanel.m_ratio = double.Parse(node.GetAttribute("Ratio"));
                                        m_VideoPanel.RefreshScreen();
                                    }

                                    return true;
                                }
                                catch
                                {
                                    //Fail parsing, then don't set these values
                                }
                            }
                        }
                        else if (m_VideoMode == VideoDisplayMode.SOFTWARE_PLAYER)
                        {
                            // <SoftwarePlayerConfig Gain="0" AudioOutputChannel="0"  />
                            if (node.Name == "SoftwarePlayerConfig")
                            {
                                try
                                {
                                    // Gain and output channel are assigned one after another, so
                                    // if the second parse fails the gain has already changed.
                                    m_PlayerControler.AudioGain = int.Parse(node.GetAttribute("Gain"));
                                    m_PlayerControler.AudioOutputChannel = int.Parse(node.GetAttribute("AudioOutputChannel"));
                                    return true;
                                }
                                catch
                                {
                                    //Fail parsing, then don't set these values
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return false;
        }

        /// <summary>
        /// Passes a zeroed AUDIO_CONF, so in AVH mode the written Gain is 0 and Left/Right come
        /// from a zero output selection.
        /// </summary>
        public void saveAvhConfigFile(string _FilePathChannelManagement)
        {
            saveAvhConfigFile(_FilePathChannelManagement, new AVH.AvhWrapper.AUDIO_CONF());
        }
        /// <summary>
        /// Writes only in AVH or SOFTWARE_PLAYER mode. It updates the first AvhConfig or
        /// SoftwarePlayerConfig element under the root, or appends one if none exists, then writes
        /// the file back. AVH values come from the given struct and the panel ratio;
        /// software-player values come from the player controller.
        /// </summary>
        private void saveAvhConfigFile(string _FilePathChannelManagement, AVH.AvhWrapper.AUDIO_CONF _AudioConf)
        {
            bool update = false;
            bool updateSW = false;
            try
            {
                if (m_VideoMode == VideoDisplayMode.AVH || m_VideoMode == VideoDisplayMode.SOFTWARE_PLAYER)
                {
                    if (_FilePathChannelManagement != null && _FilePathChannelManagement != "")
                    {

                        // <AvhConfig Ratio="1.3333333333333333" Gain="0" Left="2" Right="2" />
                        // <SoftwarePlayerConfig Gain="0" AudioOutputChannel="0"  />

                        int left;
                        int right;
                        // The left and right values are computed in both modes but written only
                        // for AVH.
                        AVH.AvhWrapper.GetLeftRightFromSelectOut(_AudioConf.SelectOut, out left, out right);

                        ConfigXmlDocument l_doc = new ConfigXmlDocument();
                        if (File.Exists(_FilePathChannelManagement))
                        {
                            l_doc.Load(_FilePathChannelManagement);
                        }
                        else
                        {
                            l_doc.LoadXml("<?xml version='1.0' ?>" +
                                  "<Settings></Settings>");
                        }

                        if (m_VideoMode == VideoDisplayMode.AVH)
                        {
                            foreach (XmlElement node in l_doc.LastChild)
                            {
                                if (node.Name == "AvhConfig")
                                {
                                    update = true;
                                    node.SetAttribute("Ratio", m_VideoPanel.m_ratio.ToString());
                                    node.SetAttribute("Gain", _AudioConf.AudioGain.ToString());
                                    node.SetAttribute("Left", left.ToString());
                                    node.SetAttribute("Right", right.ToString());
                                    break;
                                }
                            }

                            if (!update)
                            {
                                XmlElement newNode = l_doc.CreateElement("AvhConfig");
                                newNode.SetAttribute("Ratio", m_VideoPanel.m_ratio.ToString());
                                newNode.SetAttribute("Gain", _AudioConf.AudioGain.ToString());
                                newNode.SetAttribute("Left", left.ToString());
                                newNode.SetAttribute("Right", right.ToString());
                                l_doc.LastChild.AppendChild(newNode);
                            }
                        }
                        else if (m_VideoMode == VideoDisplayMode.SOFTWARE_PLAYER)
                        {
                            foreach (XmlElement node in l_doc.LastChild)
                            {
                                if (node.Name == "SoftwarePlayerConfig")
                                {
                                    updateSW = true;
                                    node.SetAttribute("Gain", m_PlayerControler.AudioGain.ToString());
                                    node.SetAttribute("AudioOutputChannel", m_PlayerControler.AudioOutputChannel.ToString());
                                    break;
                                }
                            }

                            if (!updateSW)
                            {
                                XmlElement newNode = l_doc.CreateElement("SoftwarePlayerConfig");
                                newNode.SetAttribute("Gain", m_PlayerControler.AudioGain.ToString());
                                newNode.SetAttribute("AudioOutputChannel", m_PlayerControler.AudioOutputChannel.ToString());
                                l_doc.LastChild.AppendChild(newNode);
                            }
                        }
                        l_doc.Save(_FilePathChannelManagement);
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Rebuilds the shared channel list from the Channel elements whose Linked attribute parses
        /// as true (bool.Parse accepts "True" or "true"). Example: SerialNum="12" Num="0"
        /// Linked="True" adds the entry (12, 0), which sIsChannelAvailable(12, 0) then finds.
        /// </summary>
        private static void readConfigFile(string _FilePathChannelManagement)
        {
            try
            {
                s_ChannelInformation.Clear();
                if (_FilePathChannelManagement != null && _FilePathChannelManagement != "" && File.Exists(_FilePathChannelManagement))
                {
                    ConfigXmlDocument l_Doc = new ConfigXmlDocument();
                    l_Doc.Load(_FilePathChannelManagement);

                    ChannelInformation ci;
                    foreach (XmlElement node in l_Doc.LastChild)
                    {
                        // The Linked parse is outside the inner try. A Channel with a missing or
                        // invalid Linked value throws to the outer catch, which empties the whole
                        // list.
                        if (node.Name == "Channel" && bool.Parse(node.GetAttribute("Linked")))
                        {
                            ci = new ChannelInformation();
                            try
                            {
                                //<Channel SerialNum="12" Num="0" Linked="True" VideoDisplayDeviceMoniker="@device:pnp:\\?\avc#panasonic&amp;nv-dv500&amp;1.0&amp;00500_dt02110386 waver008#61&amp;6c2b235&amp;0&amp;f7c2#{07afd44d-27f6-11d2-97fd-006097c424da}\{ccff0d30-d493-4c42-a619-d19ca470309a}" VideoDisplayDeviceName="@device:pnp:\\?\avc#panasonic&amp;nv-dv500&amp;1.0&amp;00500_dt02110386 waver008#61&amp;6c2b235&amp;0&amp;f7c2#{07afd44d-27f6-11d2-97fd-006097c424da}" />

                                ci.SerialNum = int.Parse(node.GetAttribute("SerialNum"));
                                // Num must fit in a byte (0 to 255). A larger or malformed value
                                // throws, and the inner catch skips only that entry.
                                ci.Num = byte.Parse(node.GetAttribute("Num"));
                                ci.Linked = bool.Parse(node.GetAttribute("Linked"));
                                ci.VideoDisplayDeviceMoniker = node.GetAttribute("VideoDisplayDeviceMoniker");
                                ci.VideoDisplayDeviceName = node.GetAttribute("VideoDisplayDeviceName");
                                s_ChannelInformation.Add(ci);
                            }
                            catch
                            { }
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(VIDEO_DISPLAY, E);
                // A failure part-way through leaves no entries rather than a partial list.
                s_ChannelInformation.Clear();
            }
        }

        /// <summary>
        /// Reports false if the controller cannot be read.
        /// </summary>
        public bool GetAudioLevelMonitoring()
        {
            bool res = false;
            try
            {
                res = m_PlayerControler.AudioLevelMonitoring;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
            return res;
        }
        /// <summary>
        /// Failures are only logged.
        /// </summary>
        public void SetAudioLevelMonitoring(bool _audioLevelMonitoring)
        {
            try
            {
                m_PlayerControler.AudioLevelMonitoring = _audioLevelMonitoring;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Ignored unless the controller is currently linked to a channel.
        /// </summary>
        public void LoadClip(int _IpClipID)
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.LoadClip(_IpClipID);
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        
        /// <summary>
        /// Returns the moniker of the first loaded entry with this serial number and channel index,
        /// or an empty string when none matches.
        /// </summary>
        public string GetMonikerFromChannel(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                foreach (ChannelInformation lChannelinfo in s_ChannelInformation)
                {
                    if (lChannelinfo.SerialNum == _SerialNum && lChannelinfo.Num == _PlayerChannelIndex)
                    {
                        return lChannelinfo.VideoDisplayDeviceMoniker;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return "";
        }
        /// <summary>
        /// The current video is stopped first, even if the channel turns out to be unknown. Only
        /// the first matching channel entry is used. True means a device with its moniker was found
        /// and StartVideo was called, not that the video started.
        /// </summary>
        public bool ConnectToChannel(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                StopVideo();
                foreach (ChannelInformation lChannelinfo in s_ChannelInformation)
                {
                    if (lChannelinfo.SerialNum == _SerialNum && lChannelinfo.Num == _PlayerChannelIndex)
                    {
                        foreach (CVideoItem lVideoItem in m_VideoItems)
                        {
                            if (lVideoItem.Moniker == lChannelinfo.VideoDisplayDeviceMoniker)
                            {
                                StartVideo(lVideoItem);
                                return true;
                            }
                        }
                        break;
                    }
                }
                return false;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return false;
        }
        /// <summary>
        /// Same lookup as ConnectToChannel, without stopping or starting anything; returns null if
        /// the channel or its device is not found.
        /// </summary>
        public CVideoItem GetLinkedVideoItem(int _SerialNum, byte _PlayerChannelIndex)
        {
            try
            {
                foreach (ChannelInformation lChannelinfo in s_ChannelInformation)
                {
                    if (lChannelinfo.SerialNum == _SerialNum && lChannelinfo.Num == _PlayerChannelIndex)
                    {
                        foreach (CVideoItem lVideoItem in m_VideoItems)
                        {
                            if (lVideoItem.Moniker == lChannelinfo.VideoDisplayDeviceMoniker)
                            {
                                return lVideoItem;
                            }
                        }
                        break;
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return null;
        }
        /// <summary>
        /// StopVideo logs its own exceptions, so this reports true in practice.
        /// </summary>
        public bool DisconnectFromChannel()
        {
            try
            {
                StopVideo();
                return true;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return false;
            }
        }


        /// <summary>
        /// Using the PlayerControler from another object in order to have a lock
        /// </summary>
        /// <param name="_PlayerControler"></param>
        /// <returns></returns>
        public bool ConnectToOtherPlayerControler(CPlayerControler _PlayerControler)
        {
            // StopVideo calls this on another, stopped panel when that panel leaves
            // SOFTWARE_PLAYER mode. The first other panel found in SOFTWARE_PLAYER mode is marked
            // OCXHasBeenStolen and forced to STOP, which makes it a candidate when the controller
            // is handed back later. This panel then links to the given controller and shows the
            // player in its picture box.
            bool l_Res = false;
            try
            {
                foreach (VideoPanel lVideoPanelItem in CComponentManager.componentManager.GetAllIChildFormFromType<VideoPanel>())
                {
                    if (lVideoPanelItem != m_VideoPanel && lVideoPanelItem.CurrentVideoMode == VideoDisplayMode.SOFTWARE_PLAYER)
                    {
                        lVideoPanelItem.OCXHasBeenStolen = true;
                        lVideoPanelItem.ForceCurrentVideoMode(VideoDisplayMode.STOP);
                        break;
                    }
                }
                m_PlayerControler.LinkToExistingPlayerControler(_PlayerControler);
                m_PlayerControler.InitOcxPlayer(m_VideoPanel.PctBoxVideo);
                // The mode must be SOFTWARE_PLAYER before the config read below, because
                // readAvhConfigFile reads SoftwarePlayerConfig only in that mode.
                CurrentVideoMode = VideoDisplayMode.SOFTWARE_PLAYER;
                m_VideoPanel.SetPanelLinkColor(Color.Green);

                if (CComponentManager.componentManager.GetParentContainer(m_VideoPanel) == null)
                {
                    // The caption is changed only for a panel with no parent container whose
                    // parent form's runtime type name is exactly "FormExtended".
                    if ((m_VideoPanel.ParentForm != null) && (m_VideoPanel.ParentForm.GetType().Name == "FormExtended"))
                    {
                        ((IParentForm)m_VideoPanel.ParentForm).SetParentLabel(m_VideoPanel, JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_CAPTION") + " (" + JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER") + ")");
                    }
                }

                // Applies the saved software-player gain and output channel to this panel's
                // controller.
                readAvhConfigFile(Application.StartupPath + ChannelManagementConfig);
                l_Res = true;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }

            return l_Res;
        }
        /// <summary>
        /// Links the controller to the first linked channel entry for this moniker, turns the panel
        /// green and sets the caption. Returns false, changing nothing, when no entry matches.
        /// </summary>
        public bool ConnectToLSM(string _moniker)
        {
            try
            {
                ChannelInformation l_CI = getChannelInformationFromConfig(_moniker);
                if (l_CI != null)
                {
                    m_PlayerControler.LinkToPGM(l_CI.SerialNum, l_CI.Num);
                    m_VideoPanel.SetPanelLinkColor(Color.Green);
                    if (CComponentManager.componentManager.GetParentContainer(m_VideoPanel) == null)
                    {
                        if ((m_VideoPanel.ParentForm != null) && (m_VideoPanel.ParentForm.GetType().Name == "FormExtended"))
                        {
                            // The channel name is shown only when it is set and differs from "PGM"
                            // followed by the channel number. For example, channel 2 named "PGM2"
                            // shows the default name, while a custom name is shown as it is.
                            if (m_PlayerControler.CurrentChannelInfo.ChannelName != "" && m_PlayerControler.CurrentChannelInfo.ChannelName != "PGM" + m_PlayerControler.CurrentChannelInfo.ChannelNum)
                            {
                                ((IParentForm)m_VideoPanel.ParentForm).SetParentLabel(m_VideoPanel, JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_CAPTION") + " (" + m_PlayerControler.CurrentChannelInfo.ChannelName + ")");
                            }
                            else
                            {
                                ((IParentForm)m_VideoPanel.ParentForm).SetParentLabel(m_VideoPanel, JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_CAPTION") + " (" + m_PlayerControler.CurrentChannelInfo.DefaultName + ")");
                            }
                        }
                    }
                    // Re-announces the unchanged mode so the panel updates its display for the new
                    // link.
                    m_VideoPanel.CurrentVideoModeChanged(m_VideoMode);
                    return true;
                }
                return false;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return false;
            }
        }
        /// <summary>
        /// Does nothing unless linked. Otherwise it unlinks, turns the panel red and resets the
        /// caption to the plain caption.
        /// </summary>
        public void DisconnectFromLSM()
        {
            try
            {
                if (m_PlayerControler.IsLinkedToPGM)
                {
                    m_PlayerControler.UnLink();
                    m_VideoPanel.SetPanelLinkColor(Color.Red);
                    if (CComponentManager.componentManager.GetParentContainer(m_VideoPanel) == null)
                    {
                        if ((m_VideoPanel.ParentForm != null) && (m_VideoPanel.ParentForm.GetType().Name == "FormExtended"))
                        {
                            ((IParentForm)m_VideoPanel.ParentForm).SetParentLabel(m_VideoPanel, JallaDex.JallaDex.RsxMgr.GetString("VIDEODISPLAY_CAPTION"));
                        }
                    }
                }
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
            }
        }
        /// <summary>
        /// Returns null when no channels were loaded or none matches the moniker.
        /// </summary>
        private ChannelInformation getChannelInformationFromConfig(string _moniker)
        {
            try
            {
                if (s_ChannelInformation == null || s_ChannelInformation.Count == 0)
                {
                    return null;
                }
                foreach (ChannelInformation l_CI in s_ChannelInformation)
                {
                    //Only return the first linked channel. Skipping the others
                    if (l_CI.VideoDisplayDeviceMoniker == _moniker && l_CI.Linked)
                    {
                        return l_CI;
                    }
                }
                return null;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return null;
            }
        }
        /// <summary>
        /// Returns a thumbnail from whatever is running. An AVH item and the software player grab
        /// into a temp file that is read back, while a capture returns a 200x160 thumbnail of its
        /// current image. Returns null when nothing runs or a grab fails.
        /// </summary>
        public System.Drawing.Image TakePicture()
        {
            try
            {
                if (m_CurrentVideoItem != null && m_CurrentVideoItem.IsAvh)
                {
                    if (!Directory.Exists("C:\\temp"))
                    {
                        Directory.CreateDirectory("C:\\temp");
                    }
                    // Finds a usable temp file name. Each existing tmp_j is deleted; if deleting
                    // fails, j moves to the next number. Example: tmp_1 cannot be deleted and
                    // tmp_2 does not exist, so the grab writes tmp_2.
                    int j = 1;
                    while (File.Exists("C:\\temp\\tmp_" + j))
                    {
                        try
                        {
                            File.Delete("C:\\temp\\tmp_" + j);
                        }
                        catch
                        {
                            j++;
                        }
                    }
                    if (AVH.AvhWrapper.ExpGrabThumbnail(160, 200, "C:\\temp\\tmp_" + j, 0))
                    {
                        using (FileStream fs = File.OpenRead("C:\\temp\\tmp_" + j))
                        using (Bitmap l_Bitmap = new Bitmap(fs))
                        {
                            // A Bitmap built from a stream needs that stream to stay open, so a
                            // copy is returned that stays valid after both usings close the file.
                            return new Bitmap(l_Bitmap);
                        }
                    }
                }
                else if (m_Capture != null)
                {
                    return m_Capture.TakeImage().GetThumbnailImage(200, 160, null, new System.IntPtr());
                }
                else if (CurrentVideoMode == VideoDisplayMode.SOFTWARE_PLAYER)
                {
                    if (!Directory.Exists("C:\\temp"))
                    {
                        Directory.CreateDirectory("C:\\temp");
                    }
                    int j = 1;
                    while (File.Exists("C:\\temp\\tmp_" + j))
                    {
                        try
                        {
                            File.Delete("C:\\temp\\tmp_" + j);
                        }
                        catch
                        {
                            j++;
                        }
                    }
                    // The player controller writes the frame into the temp file, which is read
                    // back in the same way as the AVH grab.
                    if (m_PlayerControler.GrabToFile("C:\\temp\\tmp_" + j))
                    {
                        using (FileStream fs = File.OpenRead("C:\\temp\\tmp_" + j))
                        using (Bitmap l_Bitmap = new Bitmap(fs))
                        {
                            return new Bitmap(l_Bitmap);
                        }
                    }
                }

                return null;
            }
            catch (Exception E)
            {
                CLog.Log.AddException(m_LogType, E);
                return null;
            }
        }
        #endregion
    }
}
