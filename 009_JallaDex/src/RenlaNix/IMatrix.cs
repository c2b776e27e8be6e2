using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shortcut;
using MacroCommandes;
using IpdDataObject;
using LorviDor;
using System.Drawing;
using System.Net.NetworkInformation;
using CIpRemoteDb;

namespace RenlaNix
{
    /// <summary>
    /// Severity passed to AddUserMessage.
    /// </summary>
    public enum UserMessageType : byte
    {
        Error = 0,
        Warning,
        Info,
        /// <summary>A task done (clip created, moved ...): listed, with no popup icon.</summary>
        Task,
        // the names other parts use for the values above
        ERROR = Error, UM_ERROR = Error, appMessError = Error, MessageType_Error = Error, uMessageError = Error, IMMEDIATE = Error,
        WARNING = Warning, eBIN_WARNING = Warning, T_WARNING = Warning,
        INFORMATION = Info, Information = Info, appMessInfo = Info, MessageTypeInfo = Info, Status = Info,
    }

    /// <summary>
    /// Contract for the main MDI window as seen by panels and child forms.
    /// </summary>
    public interface IMatrix
    {
        /// <summary>
        /// Return the Children of a MDI Parent.
        /// </summary>
        Control[] GetChildrenUserControls();

        void DoOpenClientDB(ClientDBNode _node, bool _showExplorer);
        void DoOpenClientDB(LayOutForm _Layout);
        void DoOpenVDR(List<DragDropChannel> _lChannel);
        void DoOpenIngest(List<DragDropChannel> _lChannel);
        void DoOpenLogging(int _logSheetID);
        void DoOpenCETimelines();

        IRemoteConfig GetRemote();
        List<IRemoteConfig> GetRemoteList();

        /// <summary>
        /// Return the Active UserControl of the Active Child
        /// </summary>
        UserControl GetActivateUserControl();

        // Shortcut
        // _________________________________________________________________________

        /// <summary>
        /// Activate the group of shortcut associated to this MDI
        /// Use if the MDI Child is the active MDI Child
        /// </summary>
        void ActivateShortcut();

        /// <summary>
        /// Deactivate the group of shortcut associated to this MDI
        /// Use if the MDI Child is not the active MDI Child
        /// </summary>
        void DeactivateShortcut();

        /// <summary>
        /// Return if the group of shortcut is activated or not. 
        /// </summary>
        bool IsShortcutActivated();

        bool IsRecorderOpen(uint _MachineID, byte _NumRecorder);
        uint GetMachineID(Int32 _SerialNumber);
        byte GetMachineNumUser(Int32 _SerialNumber);
        void DoOpenMPlaylist(byte _GroupRollID);

        void ActiveLastFormExtended();

        /// <summary>
        /// Obsolete with error set to true, so any call to this method fails to compile.
        /// </summary>
        [Obsolete("This method is deprecated; use IsChannelOpen(short _RoutageMachineNum, RenlaNix.CIPRemoteConstants.LsmChannelType _Type, byte _Num) instead", true)]
        bool IsChannelOpen(DragDropChannel _channel);
        /// <summary>
        /// Identifies a channel by machine, channel type and channel number.
        /// </summary>
        bool IsChannelOpen(uint _RoutageMachineNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num);

        void DisplayOSD(string _Text, Color _Color);
        void DisplayOSDSizeText(string _Text, Color _Color, int _Size);
        /// <summary>
        /// _errorCode goes with the message text; its meaning is set by the implementation.
        /// </summary>
        void AddUserMessage(DateTime _now, string _text, UserMessageType _type, int _errorCode);

        List<CShortcutDesc> AShortcutDesc { set; get; }

        void Disconnect(bool _Quitting);

        /// <summary>
        /// Frequency and duration parameters, in the style of the Win32 Beep call.
        /// </summary>
        void Beep(UInt32 dwFreq, UInt32 dwDuration);

        bool IsInitialized { get; }

        /// <summary>
        /// Calls fail to compile; use OpenTransferMonitoring.
        /// </summary>
        [Obsolete("This method is deprecated; use void OpenTransferMonitoring() instead", true)]
        void OpenTransfertInfo();

        /// <summary>
        /// Calls fail to compile; use OpenTransferMonitoring.
        /// </summary>
        [Obsolete("This method is deprecated; use void OpenTransferMonitoring() instead", true)]
        void OpenClipStatusAndHistory();

        void OpenTransferMonitoring();

        /// <summary>
        /// Add an torbetor Error message
        /// </summary>
        /// <param name="_ErrorCode">Code of the message</param>
        /// <param name="_Params">Optionnal when Message can have parameters</param>
        void AddErrorMessage(int _ErrorCode, params object[] _Params);

        /// <summary>
        /// // check if option button is in the valid option list of GEM
        /// </summary>
        bool IsOptionValid(int _Code);

        void openSettings(byte _video, int _userId, int _activeTab, CIpRemoteDb.CIpRemoteDb _ipRemoteDb);

        DateTime DateOfTheDay { get; }

        UserMacroCommandes UserMacroCommand { get; }
    }
}
