/*
 * View model for a masked timecode text box using a fixed 12-character layout: "HH:MM:SS:FF"
 * followed by a dot or comma, with separators at positions 2, 5 and 8. The view passes each
 * keystroke's text, caret and selection to TextInput, Backspace or RemoveSelection, and gets back
 * new text and a new caret to apply. IsCharValid and the caret helpers keep typing to legal digits
 * on editable positions. ValidateTc parses the finished text against the displayed timecode,
 * raises GotoTC with the new time-of-day and user values, then leaves edit mode. Edit mode, the
 * date commands and the date-reset flags all work on the current timecode's date, and the
 * displayed timecode's video format chooses the separators and the frame limit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.ComponentModel;
using System.Windows.Media ;
using System.Windows ;


namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Bound properties raise OnPropertyChanged. The text-editing helpers return new text instead
    /// of changing the view, and they read shared state from the format strings, m_LastVideoFormat,
    /// m_Only24Hours, m_IsDuration and m_FirstModification.
    /// </summary>
    class WPFTimecodeEditBoxVM : GfxViewModelBase
    {
        /// <summary>
        /// Selects which field GetCurrentEditingSubValue reads; the fields start at characters 0,
        /// 3, 6 and 9 of the layout.
        /// </summary>
        enum EditingSubValue { Hour, Minute, Second, Frame }
        /// <summary>
        /// Returned by the editing helpers. Being a struct, callers get a copy and must apply Text
        /// and CaretIndex to the view themselves.
        /// </summary>
        public struct TextAndCaretInfo
        {
            public string Text { get; set; }
            public int CaretIndex { get; set; }
        }

        /// <summary>
        /// Last date chosen through AcceptDateCommand; entering edit mode writes it back when the
        /// reset option is visible.
        /// </summary>
        DateTime m_AcceptedDate = DateTime.Now;
        /// <summary>
        /// Exposed through the read-only properties below. IsInEditModeChanged fires on each
        /// edit-mode flip, GotoTC when ValidateTc parses a value, and DisplayedDateChanged when a
        /// date is accepted.
        /// </summary>
        IPEvent<WPFTimecodeEditBoxVM, bool> m_IsInEditModeChanged = new IPEvent<WPFTimecodeEditBoxVM, bool>(false);
        IPEvent<WPFTimecodeEditBoxVM, TimeCodeGlobalInfo> m_GotoTC = new IPEvent<WPFTimecodeEditBoxVM, TimeCodeGlobalInfo>(false);
        IPEvent<WPFTimecodeEditBoxVM, DateTime> m_DisplayedDateChanged = new IPEvent<WPFTimecodeEditBoxVM, DateTime>(false);
        string m_DisplayedDate;
        TimeCode m_DisplayedTC = new TimeCode();
        TimeCodeGlobalInfo m_CurrentTC = new TimeCodeGlobalInfo();
        DelegateCommand m_EnterEditModeCommand;
        DelegateCommand m_LeaveEditModeCommand;
        DelegateCommand<DateTime> m_AcceptDateCommand;
        bool m_IsEditable = true;
        /// <summary>
        /// SetMask swaps all three strings when the video format changes. m_EmptyTcString is
        /// indexed in step with the edited text, so it blanks selected digits while keeping
        /// separators. m_NullTcString is the text that means no value.
        /// </summary>
        string m_MaskTcString = "00:00:00:00.";
        string m_EmptyTcString = "  :  :  :   ";
        string m_NullTcString = "--:--:--:--";
        /// <summary>
        /// Chooses the separator set and the frame-digit limits. It starts at 50, so a displayed
        /// timecode in another format triggers SetMask.
        /// </summary>
        CIPRemoteConstants.LSM_Video m_LastVideoFormat = CIPRemoteConstants.LSM_Video.LSM_VIDEO_50;
        MaskedTextProvider m_MaskedTextProvider = new System.ComponentModel.MaskedTextProvider("00:00:00:00 ");
        private System.Windows.Media.Brush m_ForcedForecolor;
        /// <summary>
        /// When true, IsCharValid limits hours to 00–23; setting IsDuration clears it.
        /// </summary>
        bool m_Only24Hours = true;
        bool m_IsDuration;
        bool m_IsCapacity;
        private string m_LogType = "WPFTimecode";
        bool m_IsDisplayNull;
        /// <summary>
        /// Set on entering edit mode and cleared by the next TextInput that gets past its early
        /// return. In duration mode it makes the first shifted-in digit start from an all-zero
        /// field.
        /// </summary>
        bool m_FirstModification = false;
        CIPRemoteConstants.TC_PRIMARY m_DisplayTCType;
        /// <summary>
        /// Set by AcceptDateCommand so that the next LeaveEditModeCommand does not leave edit mode.
        /// </summary>
        bool m_DateHasBeenAccepted;
        /// <summary>
        /// True once a date is accepted; cleared when edit mode is left.
        /// </summary>
        bool m_DateHasBeenChosen;

        bool m_IsInEditMode;
        /// <summary>
        /// IsDuration and IsCapacity are mutually exclusive: turning one on turns the other off
        /// through its setter. A duration allows hours above 23 (Only24Hours false). Turning
        /// IsCapacity on sets IsDuration false, which sets Only24Hours back to true.
        /// </summary>
        public bool IsDuration
        {
            get
            {
                return m_IsDuration; 
            }
            set
            {
                if (m_IsDuration != value)
                {
                    m_IsDuration = value;
                    Only24Hours = !m_IsDuration; 
                    if (value)
                    {
                        IsCapacity = false;
                    }
                    OnPropertyChanged("IsDuration");
                }
            }
        }

        public bool IsCapacity
        {
            get
            {
                return m_IsCapacity;
            }
            set
            {
                if (m_IsCapacity != value)
                {
                    m_IsCapacity = value;
                    if (value)
                    {
                        IsDuration = false;
                    }
                    OnPropertyChanged("IsCapacity");
                }
            }
        }

        /// <summary>
        /// Notifies on every set, even with the same value. A change of video format re-runs
        /// SetMask so separators and frame limits follow the new format. A null value is stored and
        /// leaves the format as it was.
        /// </summary>
        public TimeCode DisplayedTC
        {
            get
            {
                return m_DisplayedTC;
            }
            set
            {
                m_DisplayedTC = value;
                OnPropertyChanged("DisplayedTC");
                if (m_DisplayedTC != null)
                {
                    if (m_LastVideoFormat != m_DisplayedTC.VideoFormat)
                    {
                        m_LastVideoFormat = m_DisplayedTC.VideoFormat;
                        SetMask();
                    }
                }
            }
        }
        public string DisplayedDate
        {
            get
            {
                return m_DisplayedDate;
            }
            set
            {
                if (m_DisplayedDate != value)
                {
                    m_DisplayedDate = value;
                    OnPropertyChanged("DisplayedDate");
                }
            }
        }
        /// <summary>
        /// A null value, or one without a primary timecode, is replaced by an empty info and the
        /// date shows the placeholder; DisplayedTC is left as it was. Otherwise the primary
        /// timecode becomes DisplayedTC, and the display type follows PrimaryTcType.
        /// </summary>
        public TimeCodeGlobalInfo CurrentTC
        {
            get
            {
                return m_CurrentTC;
            }
            set
            {
                if (value == null || value.PrimaryTc == null)
                {
                    m_CurrentTC = new TimeCodeGlobalInfo();
                    DisplayedDate = "dd-mmm-yyyy";
                }
                else
                {
                    m_CurrentTC = value;
                    DisplayedTC = m_CurrentTC.PrimaryTc;
                    DisplayTCType = m_CurrentTC.PrimaryTcType;
                    // 1 January 1970 means no date throughout this class; edit mode and
                    // ResetDateCheck write that same value to clear the date. Such a timecode
                    // shows the placeholder instead of a date string.
                    if (m_CurrentTC.PrimaryTc == null || m_CurrentTC.PrimaryTc.IsNull || (m_CurrentTC.PrimaryTc.Year == 1970 && m_CurrentTC.PrimaryTc.Month == 1 && m_CurrentTC.PrimaryTc.Day == 1))
                    {
                        DisplayedDate = "dd-mmm-yyyy";
                    }
                    else
                    {
                        DisplayedDate = m_CurrentTC.PrimaryTc.DateTimeString;
                    }
                }
            }
        }

        public System.Windows.Media.Brush ForcedForecolor
        {
            get { return m_ForcedForecolor; }

            set
            {
                if (m_ForcedForecolor != value)
                {
                    m_ForcedForecolor = value;
                    OnPropertyChanged("ForcedForecolor");
                }
            }
        }

        public bool IsEditable
        {
            get
            {
                return m_IsEditable;
            }
            set
            {
                if (m_IsEditable != value)
                {
                    m_IsEditable = value;
                    OnPropertyChanged("IsEditable");
                }
            }
        }
        /// <summary>
        /// The edit-mode event is raised before the property notification, so event subscribers see
        /// the new value first.
        /// </summary>
        public bool IsInEditMode
        {
            get
            {
                return m_IsInEditMode;
            }
            set
            {
                if (m_IsInEditMode != value)
                {
                    m_IsInEditMode = value;
                    m_IsInEditModeChanged.RaiseEvent(this, m_IsInEditMode);
                    OnPropertyChanged("IsInEditMode");
                    // Entering edit mode with DefaultGotoTCDateWillBeNull writes into CurrentTC's
                    // primary timecode. It either reapplies the last accepted date, when the reset
                    // option is visible, or clears the date to 1 January 1970 and shows the
                    // placeholder.
                    if (m_IsInEditMode)
                    {
                        if (m_DefaultGotoTCDateWillBeNull)// kind of set in edit mode, but part of validate
                        {
                            if (ResetDateVisibility)
                            {
                                m_CurrentTC.PrimaryTc.SetDate(AcceptedDate);
                                DisplayedDate = AcceptedDate.IPD_ToTORBETORDateString();
                            }
                            else
                            {
                                m_CurrentTC.PrimaryTc.SetDate(new DateTime(1970, 1, 1));
                                DisplayedDate = "dd-mmm-yyyy";
                            }
                        }
                        // Arms duration entry so the first shifted-in digit zeroes the field
                        // first.
                        m_FirstModification = true;
                    }
                    else
                    {
                        // A chosen date only counts for the edit session in which it was accepted.
                        m_DateHasBeenChosen = false;
                    }
                }
            }
        }

        System.Windows.Input.FocusNavigationDirection m_MyTraversalRequest;
        public System.Windows.Input.FocusNavigationDirection MyTraversalRequest
        {
            get
            {
                return m_MyTraversalRequest;
            }
            set
            {
                m_MyTraversalRequest = value;
            }
        }

        bool m_KeepFocusWhenValidating;
        public bool DontOverrideDefaultTraversalRequest
        {
            get
            {
                return m_DontOverrideDefaultTraversalRequest;
            }
            set
            {
                m_DontOverrideDefaultTraversalRequest = value;
            }
        }
        bool m_DontOverrideDefaultTraversalRequest;
        public bool KeepFocusWhenValidating
        {
            get
            {
                return m_KeepFocusWhenValidating;
            }
            set
            {
                m_KeepFocusWhenValidating = value;
            }
        }
        bool m_DefaultGotoTCDateWillBeNull;
        /// <summary>
        /// When set, entering edit mode and ResetDateCheck clear the date to 1 January 1970 instead
        /// of keeping it. Accepting a date then also shows the reset option.
        /// </summary>
        public bool DefaultGotoTCDateWillBeNull
        {

            get { return m_DefaultGotoTCDateWillBeNull; }
            set { m_DefaultGotoTCDateWillBeNull = value; }
        }

        public DateTime AcceptedDate
        {
            get
            {
                return m_AcceptedDate;
            }
            set
            {
                if (m_AcceptedDate != value)
                {
                    m_AcceptedDate = value;
                    OnPropertyChanged("AcceptedDate");
                }
            }
        }

        
        public IPEvent<WPFTimecodeEditBoxVM, bool> IsInEditModeChanged
        {
            get
            {
                return m_IsInEditModeChanged;
            }
        }
        
        public IPEvent<WPFTimecodeEditBoxVM, TimeCodeGlobalInfo> GotoTC
        {
            get
            {
                return m_GotoTC;
            }
        }
        
        public IPEvent<WPFTimecodeEditBoxVM, DateTime> DisplayedDateChanged
        {
            get
            {
                return m_DisplayedDateChanged;
            }
        }
        

        /// <summary>
        /// Layout length including the trailing dot or comma. TextInput and the caret helpers treat
        /// it as the end of the editable range.
        /// </summary>
        public int TimecodeLength { get { return 12; } }
        public string EmptyString { get { return m_EmptyTcString; } }
        public string NullString { get { return m_NullTcString; } }

        public string MaskTcString { get { return m_MaskTcString; } }

        public bool Only24Hours
        {
            get
            {
                return m_Only24Hours;
            }
            set
            {
                m_Only24Hours = value;
            }
        }

        public CIPRemoteConstants.TC_PRIMARY DisplayTCType
        {
            get
            {
                return m_DisplayTCType;
            }
            set
            {
                m_DisplayTCType = value;
            }
        }

        public bool IsDisplayNull
        {
            get
            {
                return m_IsDisplayNull;
            }
            set
            {
                if (m_IsDisplayNull != value)
                {
                    m_IsDisplayNull = value;
                    OnPropertyChanged("IsDisplayNull");
                }
            }
        }
        bool m_ResetDateCheck;
        /// <summary>
        /// Acts as a one-shot trigger. Setting it true clears the date when
        /// DefaultGotoTCDateWillBeNull, then writes both fields back to false directly so the
        /// setter does not run again. It notifies both properties, so a bound check box unchecks
        /// itself and the reset option hides.
        /// </summary>
        public bool ResetDateCheck
        {
            get
            {
                return m_ResetDateCheck;
            }
            set
            {
                if (m_ResetDateCheck != value)
                {
                    m_ResetDateCheck = value;
                    OnPropertyChanged("ResetDateCheck");
                    if (m_ResetDateCheck)
                    {
                        if (m_DefaultGotoTCDateWillBeNull)
                        {
                            m_CurrentTC.PrimaryTc.SetDate(new DateTime(1970, 1, 1));
                            DisplayedDate = "dd-mmm-yyyy";
                        }
                        m_ResetDateCheck = false;
                        m_ResetDateVisibility = false;
                        OnPropertyChanged("ResetDateCheck");
                        OnPropertyChanged("ResetDateVisibility");
                    }
                }
            }
        }

        bool m_ResetDateVisibility;
        public bool ResetDateVisibility
        {
            get
            {
                return m_ResetDateVisibility;
            }
            set
            {
                if (m_ResetDateVisibility != value)
                {
                    m_ResetDateVisibility = value;
                    OnPropertyChanged("ResetDateVisibility");
                }
            }
        }

        /// <summary>
        /// Created on first access and always executable. Exceptions from the edit-mode setter are
        /// logged instead of rethrown.
        /// </summary>
        public ICommand EnterEditModeCommand
        {
            get
            {
                if (m_EnterEditModeCommand == null)
                {
                    m_EnterEditModeCommand = new DelegateCommand(ExecuteEnterEditModeCommand, CanExecuteEnterEditModeCommand);
                }
                return m_EnterEditModeCommand;
            }
        }

        void ExecuteEnterEditModeCommand()
        {
            try
            {
                IsInEditMode = true;
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        bool CanExecuteEnterEditModeCommand()
        {
            bool result = true;


            return result;
        }

        public ICommand LeaveEditModeCommand
        {
            get
            {
                if (m_LeaveEditModeCommand == null)
                {
                    m_LeaveEditModeCommand = new DelegateCommand(ExecuteLeaveEditModeCommand, CanExecuteLeaveEditModeCommand);
                }
                return m_LeaveEditModeCommand;
            }
        }


        /// <summary>
        /// A leave request that comes right after AcceptDateCommand is skipped, keeping the box in
        /// edit mode. The finally block clears the flag so only that one request is skipped, even
        /// if the setter throws.
        /// </summary>
        void ExecuteLeaveEditModeCommand()
        {
            try
            {
                if (!m_DateHasBeenAccepted)
                {
                    IsInEditMode = false; 
                }
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                m_DateHasBeenAccepted = false;
            }
        }

        bool CanExecuteLeaveEditModeCommand()
        {
            bool result = true;


            return result;
        }

        public ICommand AcceptDateCommand
        {
            get
            {
                if (m_AcceptDateCommand == null)
                {
                    m_AcceptDateCommand = new DelegateCommand<DateTime>(ExecuteAcceptDateCommand, CanExecuteAcceptDateCommand);
                }
                return m_AcceptDateCommand;
            }
        }

        /// <summary>
        /// Writes the date into the current primary timecode and redisplays the date from that
        /// timecode. m_AcceptedDate is written directly, so no AcceptedDate notification is raised.
        /// With DefaultGotoTCDateWillBeNull, the reset option becomes visible, so the next entry
        /// into edit mode restores this date.
        /// </summary>
        void ExecuteAcceptDateCommand(DateTime _acceptedDate)
        {
            try
            {
                m_DateHasBeenAccepted = true;
                m_CurrentTC.PrimaryTc.SetDate(_acceptedDate);
                m_AcceptedDate = _acceptedDate;
                m_DateHasBeenChosen = true;
                DisplayedDate = m_CurrentTC.PrimaryTc.DateTimeString;
                if (m_DefaultGotoTCDateWillBeNull)
                {
                    m_ResetDateVisibility = true;
                    OnPropertyChanged("ResetDateVisibility");
                }
                m_DisplayedDateChanged.RaiseEvent(this, _acceptedDate);
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        bool CanExecuteAcceptDateCommand(DateTime _acceptedDate)
        {
            bool result = true;


            return result;
        }

        public WPFTimecodeEditBoxVM()
           
        {
            
        }

        protected override void Dispose(bool _explicit)
        {
        }


        /// <summary>
        /// Only the three separator indices are rejected. Position 11 and any index past the layout
        /// count as editable, so IncrementCaret from 11 stops at 12.
        /// </summary>
        public bool IsEditPosition(int _CurrentPosition)
        {
            switch (_CurrentPosition)
            {
                case 2:
                case 5:
                case 8:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Checks one character for a position against the current text; neighbouring digits are
        /// read, so the text must have the full layout. With Only24Hours, the first hour digit is
        /// 0–2, and 2 only if the second is blank, '-' or 0–3; the second is 0–3 after a 2. Minutes
        /// and seconds take 0–5, then 0–9. Frames take 0–2, then after a 2 either 0–4 at 50 or 0–9
        /// at 60 and 23.98, giving maxima of 24 and 29. Position 11 takes only ',' or '.'.
        /// </summary>
        public bool IsCharValid(string _CurrentString, char _CurChar, int _CurrentPosition)
        {
            bool isValid = false;
            try
            {
                if (_CurrentPosition >= 0 && _CurrentPosition < 2)
                {
                    if (_CurrentPosition == 0)
                    {
                        if (m_Only24Hours)
                        {
                            // Example: '2' typed over "1 :" is accepted because the next character
                            // is blank; over "15:" it is rejected, which prevents hour 25.
                            if (_CurChar == '0' || _CurChar == '1' || (_CurChar == '2' && _CurrentString[_CurrentPosition + 1] == ' ') || (_CurChar == '2' && ((_CurrentString[_CurrentPosition + 1] >= '0' && _CurrentString[_CurrentPosition + 1] < '4') || _CurrentString[_CurrentPosition + 1] == '-')))
                            {
                                isValid = true;
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                        else
                        {
                            if (_CurChar == '0' || _CurChar == '1' || _CurChar == '2' || _CurChar == '3' || _CurChar == '4' || _CurChar == '5' || _CurChar == '6' || _CurChar == '7' || _CurChar == '8' || _CurChar == '9')
                            {
                                isValid = true;
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                    }
                    else
                    {
                        if (m_Only24Hours)
                        {
                            if (_CurrentString[_CurrentPosition - 1] == '2')
                            {
                                if (_CurChar >= '0' && _CurChar <= '3')
                                {
                                    isValid = true;

                                }
                                else
                                {
                                    isValid = false;
                                }
                            }
                            else
                            {
                                if (_CurChar >= '0' && _CurChar <= '9')
                                {
                                    isValid = true;
                                }
                                else
                                {
                                    isValid = false;
                                }
                            }
                        }
                        else
                        {
                            if (_CurChar == '0' || _CurChar == '1' || _CurChar == '2' || _CurChar == '3' || _CurChar == '4' || _CurChar == '5' || _CurChar == '6' || _CurChar == '7' || _CurChar == '8' || _CurChar == '9')
                            {
                                isValid = true;
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                    }
                }
                else if (_CurrentPosition >= 3 && _CurrentPosition < 5)
                {
                    if (_CurrentPosition == 3)
                    {
                        if (_CurChar >= '0' && _CurChar <= '5')
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }
                    else
                    {
                        if (_CurChar >= '0' && _CurChar <= '9')
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }
                }
                else if (_CurrentPosition >= 6 && _CurrentPosition < 8)
                {
                    if (_CurrentPosition == 6)
                    {
                        if (_CurChar >= '0' && _CurChar <= '5')
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }
                    else
                    {
                        if (_CurChar >= '0' && _CurChar <= '9')
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }
                }
                else if (_CurrentPosition >= 9 && _CurrentPosition < 11)
                {
                    if (_CurrentPosition == 9)
                    {
                        if (_CurChar == '0' || _CurChar == '1' || _CurChar == '2')
                        {
                            isValid = true;
                        }
                        else
                        {
                            isValid = false;
                        }
                    }
                    else
                    {
                        if (_CurrentString[_CurrentPosition -1] == '2')
                        {
                            // Example: with frame tens at '2', typing '7' is rejected at 50 but
                            // accepted at 60, giving frame 27.
                            if((m_LastVideoFormat == CIPRemoteConstants.LSM_Video.LSM_VIDEO_50 && (_CurChar >= '0' && _CurChar <= '4')) || ((m_LastVideoFormat == CIPRemoteConstants.LSM_Video.LSM_VIDEO_60 || m_LastVideoFormat == CIPRemoteConstants.LSM_Video.LSM_VIDEO_23_98) &&  (_CurChar >= '0' && _CurChar <= '9')))
                            {
                                isValid = true;

                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                        else
                        {
                            if (_CurChar >= '0' && _CurChar <= '9')
                            {
                                isValid = true;
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                    }
                }
                else if (_CurrentPosition == 11)
                {
                    if (_CurChar == ',' || _CurChar == '.')
                    {
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, such as reading past the end of a short string, is logged, and
                // the character is rejected.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return isValid;
        }

        /// <summary>
        /// The 23.98 format uses ';' as the third separator. A format not listed keeps the previous
        /// strings. The masked text provider is then reset to the current empty string.
        /// </summary>
        void SetMask()
        {
            switch (m_LastVideoFormat)
            {
                case CIPRemoteConstants.LSM_Video.LSM_VIDEO_50:
                case CIPRemoteConstants.LSM_Video.LSM_VIDEO_60:
                    m_EmptyTcString = "  :  :  :   ";
                    m_MaskTcString = "00:00:00:00.";
                    m_NullTcString = "--:--:--:--";

                    break;
                case CIPRemoteConstants.LSM_Video.LSM_VIDEO_23_98:
                    m_EmptyTcString = "  :  :  ;   ";
                    m_MaskTcString = "00:00:00;00.";
                    m_NullTcString = "--:--:--;--";
                    break;

            }
            m_MaskedTextProvider.Set(m_EmptyTcString);
        }

        /// <summary>
        /// Replaces each selected character with the character at the same index in EmptyString, so
        /// digits become spaces, separators stay, and the length is kept. Example: "12:34:56:78."
        /// with caret 3 and length 4 becomes "12:  : 6:78.". The selection must end within the 12
        /// layout characters.
        /// </summary>
        public TextAndCaretInfo RemoveSelection(string _Text, int _CaretIndex, int _SelectionLength)
        {
            TextAndCaretInfo myInfo = new TextAndCaretInfo();
            myInfo.Text = _Text;
            myInfo.CaretIndex = _CaretIndex;
            if (_SelectionLength > 0)
            {
                string selectedText = "";
                for (int i = 0; i < _SelectionLength; i++)
                {
                    selectedText += EmptyString[myInfo.CaretIndex + i];
                }
                myInfo.Text = myInfo.Text.Substring(0, myInfo.CaretIndex) + selectedText + myInfo.Text.Substring(myInfo.CaretIndex + _SelectionLength, myInfo.Text.Length - (myInfo.CaretIndex + _SelectionLength));
                
                
                
                // Moves the caret forward off a separator, stopping at the last mask index.
                while (!this.IsEditPosition(myInfo.CaretIndex) && myInfo.CaretIndex + 1 < m_MaskTcString.Length)
                {
                    myInfo.CaretIndex++;
                }

            }
            return myInfo;
        }

        /// <summary>
        /// Moves a caret that sits on a separator to the next digit: 2 becomes 3 and 8 becomes 9.
        /// Positions 12 and above are returned unchanged.
        /// </summary>
        public int CheckCaretPosition(int _CaretIndex)
        {
            int position = _CaretIndex;
            if (position < this.TimecodeLength)
            {
                while (!IsEditPosition(position))
                {
                    position++;
                }
            }
            return position;
        }
        
        /// <summary>
        /// Steps at least once and skips separators: 1 gives 3, 10 gives 11 and 11 gives 12. From
        /// 12 on, the caret stays put.
        /// </summary>
        public int IncrementCaret(int _CaretIndex)
        {
            int position = _CaretIndex;
            if (position < this.TimecodeLength)
            {
                do
                {
                    position++;
                }
                while (!IsEditPosition(position));
            }

            return position;
        }

        /// <summary>
        /// Steps back at least once and skips separators: 3 gives 1 and 9 gives 7. A caret at 0
        /// stays at 0.
        /// </summary>
        public int DecrementCaret(int _CaretIndex)
        {       
            int position = _CaretIndex;
            if (position > 0)
            {
                do
                {
                    position--;
                }
                while (!IsEditPosition(position));
            }
            return position;
        }


        /// <summary>
        /// Overwrites rather than inserts: the character at the caret becomes the first character
        /// of the input, so the length stays the same. The caret must be inside the text and the
        /// input must not be empty.
        /// </summary>
        public string AddChar(string _Text, int _CaretIndex, string _TextToInsert)
        {
            string returnText = _Text;
            returnText = returnText.Substring(0, _CaretIndex) + _TextToInsert[0] + returnText.Substring(_CaretIndex + 1, returnText.Length -(_CaretIndex + 1));
            return returnText;

        }

        /// <summary>
        /// Sets all eight digits to '0' and keeps the separators and the trailing character, giving
        /// a zero base for right-hand entry.
        /// </summary>
        void SetToNull(StringBuilder _text)
        {
            _text[0] = '0';
            _text[1] = '0';
            _text[3] = '0';
            _text[4] = '0';
            _text[6] = '0';
            _text[7] = '0';
            _text[9] = '0';
            _text[10] = '0';
        }

        /// <summary>
        /// Shifts digits left like a calculator display. Separators are stripped, the text is
        /// inserted at the caret mapped to the stripped string, the leading digit is dropped and
        /// the separators are restored. Example: "00:00:01:23." with caret 11 becomes "000001234.",
        /// then "00001234.", then "00:00:12:34.".
        /// </summary>
        void AddCharFromRight(StringBuilder _text, int _CaretIndex, string _TextToInsert)
        {
            char sep1, sep2, sep3;
            int caretWithoutSeparators;
            RemoveSeparators(_text, _CaretIndex,out sep1,out sep2, out sep3, out caretWithoutSeparators);
            _text.Insert(caretWithoutSeparators, _TextToInsert);
            _text.Remove(0, 1);
            AddSeparators(_text, sep1, sep2, sep3);
        }

        /// <summary>
        /// Separators are removed from the highest index down, so earlier removals do not shift
        /// later ones. The caret is mapped by subtracting one for each separator before it: 11
        /// becomes 8, 7 becomes 5 and 4 becomes 3.
        /// </summary>
        void RemoveSeparators(StringBuilder _text, int _caret, out char _sep1, out char _sep2, out char _sep3, out int _caretWithoutSeparators)
        {
            _sep1 = _text[2];
            _sep2 = _text[5];
            _sep3 = _text[8];
            _text.Remove(8, 1);
            _text.Remove(5, 1);
            _text.Remove(2, 1);
            _caretWithoutSeparators = _caret;
            if (_caretWithoutSeparators > 8)
            {
                _caretWithoutSeparators = _caretWithoutSeparators - 3;
                return;
                
            }
            if (_caretWithoutSeparators > 5)
            { 
                _caretWithoutSeparators = _caretWithoutSeparators - 2;
                return;
            }
            if (_caretWithoutSeparators > 2)
            {
                _caretWithoutSeparators = _caretWithoutSeparators - 1;
            }            
        }

        /// <summary>
        /// Inserts in increasing order. Each index already counts the separators restored before
        /// it, so the separators return to positions 2, 5 and 8.
        /// </summary>
        void AddSeparators(StringBuilder _text,char _sep1, char _sep2, char _sep3)
        {
            _text.Insert(2, _sep1);
            _text.Insert(5, _sep2);
            _text.Insert(8, _sep3);
        }

        /// <summary>
        /// With a selection, this is RemoveSelection. Otherwise the caret moves back to the
        /// previous digit, and the digit to the left of the original caret, skipping a separator,
        /// becomes a space. Example: caret 3 in "12:34:56:78." moves to 1 and gives "1 :34:56:78.".
        /// A caret at 0 changes nothing.
        /// </summary>
        public TextAndCaretInfo Backspace(string _Text, int _CaretIndex, int _SelectionLenght)
        {
            TextAndCaretInfo newValue = new TextAndCaretInfo();
            newValue.Text = _Text;
            newValue.CaretIndex = _CaretIndex;

            if (_SelectionLenght > 0)
            {
                newValue = RemoveSelection(newValue.Text, newValue.CaretIndex, _SelectionLenght);
            }
            else if (newValue.CaretIndex > 0)
            {
                int tempPosition = newValue.CaretIndex;
                do
                {
                    newValue.CaretIndex--;
                }
                while (!IsEditPosition(newValue.CaretIndex));

                while (!IsEditPosition(tempPosition-1))
                {                    
                    tempPosition--;
                }

                newValue.Text = newValue.Text.Remove(tempPosition - 1, 1).Insert(tempPosition - 1, " ");
            }
            
            return newValue;
        }

        
        /// <summary>
        /// Before position 11, the character is checked for its slot, written over the existing
        /// one, and the caret advances. At or past 11, plain timecodes ignore the input. Durations
        /// instead clamp the caret to 11 and shift the digit in from the right through
        /// AddCharFromRight. The input must not be empty, since only its first character is used.
        /// </summary>
        public TextAndCaretInfo TextInput(string _Text, int _CaretIndex, int _SelectionLength, string _StringToAdd)
        {
            TextAndCaretInfo newValue = new TextAndCaretInfo();
            newValue.Text = _Text;
            newValue.CaretIndex = _CaretIndex;

            if (_SelectionLength > 0)
            {
                newValue = RemoveSelection(newValue.Text, newValue.CaretIndex, _SelectionLength);
                // For durations, the caret is placed after the cleared selection, so right-hand
                // entry continues from its end.
                if (m_IsDuration)
                {
                    newValue.CaretIndex += _SelectionLength; 
                }
            }

            if (newValue.CaretIndex >= (TimecodeLength - 1))
            {
                
                if (m_IsDuration)
                {
                    newValue.CaretIndex = TimecodeLength - 1;
                    
                }
                else
                {
                    return newValue;
                }
                // The shifted-in digit becomes the last frame digit, so it is checked as position
                // 10 against the digit currently at position 9.
                if (IsCharValid(newValue.Text, _StringToAdd[0], newValue.CaretIndex -1))
                {
                    StringBuilder text = new StringBuilder(newValue.Text);
                    // we could be in the situation where the edit box is showing no editing text (a duration with another valeu than 00:00:00:00)
                    if (m_FirstModification)
                        SetToNull(text);
                    char firstChar = text[0];
                    // A non-zero leading hour digit means the field is full, so the keystroke is
                    // dropped rather than pushing that digit out.
                    if (firstChar == ' ' || firstChar == '0')
                    {
                        AddCharFromRight(text, newValue.CaretIndex, _StringToAdd);
                        newValue.Text = text.ToString();
                    }
                }
            }
            else if (newValue.CaretIndex < TimecodeLength && IsCharValid(newValue.Text, _StringToAdd[0], newValue.CaretIndex))
            {
                newValue.Text = AddChar(newValue.Text, newValue.CaretIndex, _StringToAdd);
                newValue.CaretIndex = IncrementCaret(newValue.CaretIndex);
            }
            // Any keystroke that reaches here ends the first-modification state; the early return
            // for plain timecodes leaves it armed.
            m_FirstModification = false;
            return newValue;
        }

        /// <summary>
        /// Raises GotoTC only when parsing succeeds and the box is still in edit mode. Edit mode is
        /// left after both outcomes unless KeepFocusWhenValidating is set.
        /// </summary>
        public void ValidateTc(string _Text)
        {
            TimeCodeGlobalInfo newTC;
            bool stillKeepFocus = true;
            if (GetCurrentEditingTC(_Text, out newTC))
            {
                bool currentInEditMode = IsInEditMode;
                if (currentInEditMode)
                {
                    if (stillKeepFocus)
                        m_GotoTC.RaiseEvent(this, newTC);
                } 
                LeaveEditMode();
            }
            else
            {
                LeaveEditMode();
            }
            
        }

        /// <summary>
        /// Builds the new timecode info from the text. The empty or null text yields an info marked
        /// null and empty. Otherwise the displayed timecode is cloned, so its video format and date
        /// carry over, and hour, minute, second and frame are read from the text, with hours taken
        /// modulo 24. Returns false when any field is out of range or an exception is caught.
        /// </summary>
        bool GetCurrentEditingTC(string _Text, out TimeCodeGlobalInfo _TcGI)
        {
            _TcGI = new TimeCodeGlobalInfo();
            TimeCode result = null;
            DateTime dateVal = DateTime.MinValue;
            bool isInEditMode = true;
            bool daylightSavingCorner = false;

            try
            {
                if (_Text != null)
                {
                    if (_Text == this.EmptyString || _Text == this.NullString)
                    {
                        result = _TcGI.PrimaryTc;
                        result.IsNull = true;
                        _TcGI.TOD.EmptyValue = true;
                        _TcGI.USR.EmptyValue = true;
                        _TcGI.PrimaryTc.EmptyValue = true;
                    }
                    else
                    {
                        result = (TimeCode)m_DisplayedTC.Clone();
                        dateVal = result.ToDateTime();
                        int currentHour = 0 ;
                        // For durations, whole days of hours go into the date, counted from 1
                        // January 1970. "25:00:00:00." gives 2 January and hour 1. More than 743
                        // hours would give a day past 31, which throws, so the method returns
                        // false.
                        if (IsDuration)
                        {
                            currentHour = GetCurrentEditingSubValue(_Text, EditingSubValue.Hour);
                            dateVal = new DateTime(1970, 1, 1 + GetCurrentEditingSubValue(_Text, EditingSubValue.Hour) / 24);
                        }
                        else
                        {
                            currentHour = GetCurrentEditingSubValue(_Text, EditingSubValue.Hour) % 24;
                        }
                        currentHour = GetCurrentEditingSubValue(_Text, EditingSubValue.Hour) % 24;
                        int currentMinute = GetCurrentEditingSubValue(_Text, EditingSubValue.Minute);
                        int currentSecond = GetCurrentEditingSubValue(_Text, EditingSubValue.Second);
                        int currentFrame = GetCurrentEditingSubValue(_Text, EditingSubValue.Frame);
                        // A -1 from any field means it is out of range, so the text fails
                        // validation.
                        if (currentHour != -1 && currentMinute != -1 && currentSecond != -1 && currentFrame != -1)
                        {
                            isInEditMode = true;
                            if (!m_DateHasBeenChosen && daylightSavingCorner)
                            {
                                if (result.Hour >= 23 && result.Minute >= 30 && currentHour <= 0 && currentMinute <= 30)
                                {
                                    dateVal = dateVal.AddDays(1);
                                }
                                else if (currentHour >= 23 && currentMinute >= 30 && result.Hour <= 0 && result.Minute <= 30)
                                {
                                    dateVal = dateVal.AddDays(-1);
                                }
                            }
                            result.SetDateTime(new DateTime(dateVal.Year, dateVal.Month, dateVal.Day, currentHour, currentMinute, currentSecond), (uint)currentFrame, false);
                            // When time of day is edited, user time moves by the same amount (USR
                            // − (old TOD − new TOD)), keeping their offset; the USR branch mirrors
                            // this. WasChanged on both values is true when the new primary value
                            // differs from DisplayedTC under TimeCode's inequality.
                            if (m_DisplayTCType == CIPRemoteConstants.TC_PRIMARY.TC_PRIM_TOD)
                            {
                                _TcGI.TOD = result;
                                _TcGI.PrimaryTcType = CIPRemoteConstants.TC_PRIMARY.TC_PRIM_TOD;
                                _TcGI.USR = m_CurrentTC.USR - (m_CurrentTC.TOD - result);
                                _TcGI.TOD.WasChanged = _TcGI.USR.WasChanged = (_TcGI.TOD != m_DisplayedTC);
                            }
                            else
                            {
                                _TcGI.USR = result;
                                _TcGI.PrimaryTcType = CIPRemoteConstants.TC_PRIMARY.TC_PRIM_USR;
                                _TcGI.TOD = m_CurrentTC.TOD - (m_CurrentTC.USR - result);
                                _TcGI.USR.WasChanged = _TcGI.TOD.WasChanged = (_TcGI.USR != m_DisplayedTC);
                            }
                            _TcGI.TOD.EmptyValue = false;
                            _TcGI.USR.EmptyValue = false;
                            _TcGI.PrimaryTc.EmptyValue = false;
                        }
                        else
                        {
                            isInEditMode = false;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                isInEditMode = false;
            }
            // Returns true also when _Text is null, because isInEditMode starts true; an
            // out-of-range field or a caught exception sets it to false.
            return isInEditMode;
             
            

        }

        /// <summary>
        /// Reads one two-character field. If both characters are present, they parse as written. If
        /// only the first is present, it counts as tens ("3 " reads 30); if only the second, that
        /// digit alone; if both are blank, 0. '-' counts as 0, so the null string reads as zeros.
        /// Minutes and seconds above 59 return -1, as do frames above 24 at 50 or above 29 at 60
        /// and 23.98; hours have no limit.
        /// </summary>
        int GetCurrentEditingSubValue(string _Text, EditingSubValue _EditingSubValue)
        {
            int result = 0;
            int caretOffset = 0;
            try
            {
                switch (_EditingSubValue)
                {
                    case EditingSubValue.Hour:
                        caretOffset = 0;
                        break;
                    case EditingSubValue.Minute:
                        caretOffset = 3;
                        break;
                    case EditingSubValue.Second:
                        caretOffset = 6;
                        break;
                    case EditingSubValue.Frame:
                        caretOffset = 9;
                        break;
                }

                // A duration with more than two hour digits makes the text longer than 12. The
                // later fields then shift right by the extra length, and the hour is read up to
                // the first ':'. Example: "123:45:00:00." has length 13, so minutes are read from
                // index 4 as 45 and the hour as 123.
                if (this.IsDuration && _Text.Length > 12 && _EditingSubValue != EditingSubValue.Hour)
                {
                    caretOffset += (_Text.Length - 12);
                }

                string tmpStr = "00";
                int factorTen = 1; 

                if (_Text[caretOffset] != ' ' && _Text[caretOffset +1] != ' ')
                {
                    if (this.IsDuration && _Text.Length > 12 && _EditingSubValue == EditingSubValue.Hour && _Text.IndexOf(':') > 0)
                    {
                        tmpStr = _Text.Substring(caretOffset, _Text.IndexOf(':'));
                    }
                    else
                    {
                        tmpStr = _Text.Substring(caretOffset, 2);
                    }
                }
                else if (_Text[caretOffset] != ' ')
                {
                    tmpStr = _Text.Substring(caretOffset, 1);
                    factorTen = 10;
                }
                else if (_Text[caretOffset + 1] != ' ')
                {
                    tmpStr = _Text.Substring(caretOffset + 1, 1);
                }

                tmpStr = tmpStr.Replace('-', '0');
                result = int.Parse(tmpStr) * factorTen;

                switch (_EditingSubValue)
                {
                    case EditingSubValue.Minute:
                        if (result > 59)
                        {
                            result = -1;
                        }
                        break;
                    case EditingSubValue.Second:
                        if (result > 59)
                        {
                            result = -1;
                        }
                        break;
                    case EditingSubValue.Frame:
                        switch (m_LastVideoFormat)
                        {
                            case CIPRemoteConstants.LSM_Video.LSM_VIDEO_50:
                                if (result > 24)
                                {
                                    result = -1;
                                }
                                break;
                            case CIPRemoteConstants.LSM_Video.LSM_VIDEO_60:
                            case CIPRemoteConstants.LSM_Video.LSM_VIDEO_23_98:
                                if (result > 29)
                                {
                                    result = -1;
                                }
                                break;
                        }
                        break;
                    case EditingSubValue.Hour:
                        break;
                }

            }
            catch (Exception e)
            {
                // A parse failure is logged and returns 0, since result is assigned only after a
                // successful parse.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return result;

        }

        /// <summary>
        /// KeepFocusWhenValidating keeps the box in edit mode after validation.
        /// </summary>
        void LeaveEditMode()
        {
            if (!KeepFocusWhenValidating)
            {
                IsInEditMode = false;
            }
        }
    }
}
