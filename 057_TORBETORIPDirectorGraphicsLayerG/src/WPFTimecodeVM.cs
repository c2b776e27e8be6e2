/*
 * A view model for a timecode control. It owns a `WPFTimecodeEditBoxVM` and passes most of its
 * properties and events through to it. Two string-parameter commands parse their argument into an
 * enum and raise `PrimaryTypeChanged` or `TCDisplayModeChanged`; they do not change this object's
 * state themselves. It keeps the live timecode in `m_Timecode`. While the edit box is in edit
 * mode, the box works on a clone in `m_BackupedTimecode`, and a subscription to
 * `IsInEditModeChanged` switches between the two. `Dispose` removes the subscriptions and disposes
 * the child view model.
 */
using System;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    class WPFTimecodeVM :  GfxViewModelBase, IDisposable
    {
        #region Commands
        /// <summary>
        /// Created lazily on first access; after that, every access returns the same command.
        /// </summary>
        private DelegateCommand<string> m_ChangePrimaryTypeCommand;
        public ICommand ChangePrimaryTypeCommand
        {
            get
            {
                if (this.m_ChangePrimaryTypeCommand == null)
                {
                    this.m_ChangePrimaryTypeCommand = new DelegateCommand<string>(ExecuteChangePrimaryTypeCommand, CanExecuteChangePrimaryTypeCommand);
                }
                return this.m_ChangePrimaryTypeCommand;
            }
        }
        /// <summary>
        /// The parameter must be an enum member name, such as "TC_PRIMARY_USER". A string that does
        /// not parse raises nothing. `Enum.TryParse` also accepts numeric strings, even ones that
        /// match no member.
        /// </summary>
        private void ExecuteChangePrimaryTypeCommand(string _Param)
        {
            CIPRemoteConstants.TC_PRIMARY eParam = CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LOCAL;
            if (Enum.TryParse<CIPRemoteConstants.TC_PRIMARY>(_Param, out eParam))
                this.m_PrimaryTypeChanged.RaiseEvent(this, eParam);
        }
        private bool CanExecuteChangePrimaryTypeCommand(string _Param)
        {
            bool bCanExecute = true;
            return bCanExecute;
        }
        private DelegateCommand<string> m_ChangeDisplayModeCommand;
        public ICommand ChangeDisplayModeCommand
        {
            get
            {
                if (this.m_ChangeDisplayModeCommand == null)
                {
                    // The third delegate reports whether the control for a given mode should show
                    // as checked.
                    this.m_ChangeDisplayModeCommand = new DelegateCommand<string>(ExecuteChangeDisplayModeCommand, CanExecuteChangeDisplayModeCommand, IsCheckedChangeDisplayModeCommand);
                }
                return this.m_ChangeDisplayModeCommand;
            }
        }
        /// <summary>
        /// Only raises `TCDisplayModeChanged`; `DisplayMode` is not set here.
        /// </summary>
        private void ExecuteChangeDisplayModeCommand(string _DisplayMode)
        {
            WPFTimecode.TCDisplayMode eParam = WPFTimecode.TCDisplayMode.None;
            if (Enum.TryParse<WPFTimecode.TCDisplayMode>(_DisplayMode, out eParam))
                this.m_TCDisplayModeChanged.RaiseEvent(this, eParam);
        }
        private bool CanExecuteChangeDisplayModeCommand(string _DisplayMode)
        {
            return true;
        }
        /// <summary>
        /// Example: with `DisplayMode` set to `Timecode`, the parameter "Timecode" gives true and
        /// "None" gives false. A string that does not parse also gives false.
        /// </summary>
        private bool IsCheckedChangeDisplayModeCommand(string _DisplayMode)
        {
            bool bIsChecked = false;
            WPFTimecode.TCDisplayMode eParam = WPFTimecode.TCDisplayMode.None;
            if (Enum.TryParse<WPFTimecode.TCDisplayMode>(_DisplayMode, out eParam))
                if (eParam == this.DisplayMode)
                    bIsChecked = true;
            return bIsChecked;
        }
        #endregion Commands

        #region Events
        public IPEvent<WPFTimecodeVM, WPFTimecode.TCDisplayMode> TCDisplayModeChanged { get { return m_TCDisplayModeChanged; } }
        private IPEvent<WPFTimecodeVM, WPFTimecode.TCDisplayMode> m_TCDisplayModeChanged = new IPEvent<WPFTimecodeVM, WPFTimecode.TCDisplayMode>(false);

        public IPEvent<WPFTimecodeVM, CIPRemoteConstants.TC_PRIMARY> PrimaryTypeChanged  { get { return m_PrimaryTypeChanged; } }
        private IPEvent<WPFTimecodeVM, CIPRemoteConstants.TC_PRIMARY> m_PrimaryTypeChanged = new IPEvent<WPFTimecodeVM, CIPRemoteConstants.TC_PRIMARY>(false);

        /// <summary>
        /// `GotoTC` and `DisplayedDateChanged` return the child view model's own event objects, so
        /// handlers attached here subscribe directly to the child.
        /// </summary>
        public IPEvent<WPFTimecodeEditBoxVM, TimeCodeGlobalInfo> GotoTC
        {
            get { return m_IpdTimecodeEditBoxVM.GotoTC; }
        }

        public IPEvent<WPFTimecodeEditBoxVM, DateTime> DisplayedDateChanged
        {
            get { return m_IpdTimecodeEditBoxVM.DisplayedDateChanged; }
        }

        public bool DefaultGotoTCDateWillBeNull
        {
            get { return m_IpdTimecodeEditBoxVM.DefaultGotoTCDateWillBeNull; }
            set { m_IpdTimecodeEditBoxVM.DefaultGotoTCDateWillBeNull = value; }

        }

        #endregion Events

        #region Properties
        /// <summary>
        /// Unlike the properties below, setting this raises no property-change notification.
        /// </summary>
        public WPFTimecode.TCDisplayMode DisplayMode { get; set; }
        public bool IsDuration
        {
            get { return m_IsDuration; }
            set
            {
                if (m_IsDuration != value)
                {
                    m_IsDuration = value;
                    OnPropertyChanged("IsDuration");
                }
            }
        }
        public bool IsCapacity
        {
            get { return m_IsCapacity; }
            set
            {
                if (m_IsCapacity != value)
                {
                    m_IsCapacity = value;
                    OnPropertyChanged("IsCapacity");
                }
            }
        }
        public WPFTimecode.TCDisplayMode AllowedDisplayModes
        {
            get { return m_AllowedDisplayModes; }
            set
            {

                if (m_AllowedDisplayModes != value)
                {
                    m_AllowedDisplayModes = value;
                    OnPropertyChanged("AllowedDisplayModes");
                }
            }
        }
        /// <summary>
        /// By default, all three parts (timecode, date and type) are allowed.
        /// </summary>
        private WPFTimecode.TCDisplayMode m_AllowedDisplayModes = WPFTimecode.TCDisplayMode.TimecodeAndDateAndType;
        /// <summary>
        /// While editing, the getter returns the clone being edited. Otherwise it returns the live
        /// value.
        /// </summary>
        public TimeCodeGlobalInfo Timecode
        {
            get {
                if (this.m_IpdTimecodeEditBoxVM.IsInEditMode == false)
                    return m_Timecode;
                else
                    return m_BackupedTimecode;
            }
            set
            {
                // The setter always stores the new value. It passes it to the edit box only
                // outside edit mode, so an update that arrives mid-edit does not replace what the
                // user is typing; it reaches the box when edit mode ends.
                m_Timecode = value;

                if (this.m_IpdTimecodeEditBoxVM.IsInEditMode == false)
                    m_IpdTimecodeEditBoxVM.CurrentTC = m_Timecode;

                this.OnPropertyChanged("Timecode");
            }
        }
        public bool IsEditable { get { return m_IpdTimecodeEditBoxVM.IsEditable; } }

        public bool IsInEditMode { get { return m_IpdTimecodeEditBoxVM.IsInEditMode; } }

        public FocusNavigationDirection MyTraversalRequest
        {
            get { return m_IpdTimecodeEditBoxVM.MyTraversalRequest; }
            set { m_IpdTimecodeEditBoxVM.MyTraversalRequest = value; }
        }


        public bool KeepFocusWhenValidating
        {
            get { return m_IpdTimecodeEditBoxVM.KeepFocusWhenValidating; }
            set { m_IpdTimecodeEditBoxVM.KeepFocusWhenValidating = value; }
        }


        public bool Only24Hours
        {
            get { return m_IpdTimecodeEditBoxVM.Only24Hours; }
            set { m_IpdTimecodeEditBoxVM.Only24Hours = value; }
        }





        public WPFTimecodeEditBoxVM IpdTimecodeEditBoxVM
        {
            get { return m_IpdTimecodeEditBoxVM; }
        }

        public bool IsDisplayNull
        {
            get { return m_IsDisplayNull; }
            set
            {
                if (m_IsDisplayNull != value)
                {
                    m_IsDisplayNull = value;
                    this.OnPropertyChanged("IsDisplayNull");
                }
            }
        }

        public CIPRemoteConstants.TC_PRIMARY DisplayTCType
        {
            get { return m_IpdTimecodeEditBoxVM.DisplayTCType; }
            set { m_IpdTimecodeEditBoxVM.DisplayTCType = value; }
        }




        public bool DontOverrideDefaultTraversalRequest
        {
            get { return m_IpdTimecodeEditBoxVM.DontOverrideDefaultTraversalRequest; }
            set { m_IpdTimecodeEditBoxVM.DontOverrideDefaultTraversalRequest = value; }
        }
        #endregion Properties

        #region Attributes
        bool m_IsDuration = false;
        bool m_IsCapacity = false;
        bool m_IsDisplayNull = false;
        bool m_DontOverrideDefaultTraversalRequest;


        /// <summary>
        /// Following the m_IpdTimecodeEditBoxVM.IsInEditMode value, this value is synchronized with m_IpdTimecodeEditBoxVM.CurrentTC
        /// </summary>
        private TimeCodeGlobalInfo m_Timecode = null;
        /// <summary>
        /// Cloned from `m_Timecode` when edit mode starts. It is the object the edit box works on
        /// until edit mode ends.
        /// </summary>
        private TimeCodeGlobalInfo m_BackupedTimecode = null;

        private WPFTimecodeEditBoxVM m_IpdTimecodeEditBoxVM = null;
        #endregion Attributes
        #region methods   #########################################

        #region constructors

        /// <summary>
        /// Starts in `Timecode` display mode, creates the child view model and subscribes to its
        /// events. `Dispose` removes these subscriptions.
        /// </summary>
        public WPFTimecodeVM()
        {
            this.DisplayMode = WPFTimecode.TCDisplayMode.Timecode;
            m_IpdTimecodeEditBoxVM = new WPFTimecodeEditBoxVM();
            m_IpdTimecodeEditBoxVM.IsInEditModeChanged.eEvent += new IPEvent<WPFTimecodeEditBoxVM, bool>.IPEventEventHandler(IsInEditModeChanged_eEvent);
            m_IpdTimecodeEditBoxVM.DisplayedDateChanged.eEvent += new IPEvent<WPFTimecodeEditBoxVM, DateTime>.IPEventEventHandler(DisplayedDateChanged_eEvent);
        }

        #endregion constructors
        /// <summary>
        /// The handlers are removed with new delegate instances. This works because delegates
        /// compare equal when their target and method match. Setting the field to null makes a
        /// second call do nothing.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
            if (m_IpdTimecodeEditBoxVM != null)
            {
                m_IpdTimecodeEditBoxVM.IsInEditModeChanged.eEvent -= new IPEvent<WPFTimecodeEditBoxVM, bool>.IPEventEventHandler(IsInEditModeChanged_eEvent);
                m_IpdTimecodeEditBoxVM.DisplayedDateChanged.eEvent -= new IPEvent<WPFTimecodeEditBoxVM, DateTime>.IPEventEventHandler(DisplayedDateChanged_eEvent);
                m_IpdTimecodeEditBoxVM.Dispose();
                m_IpdTimecodeEditBoxVM = null;
            }
        }
        private void IsInEditModeChanged_eEvent(WPFTimecodeEditBoxVM _sender, bool _IsInEditMode)
        {
            // Entering edit mode clones `m_Timecode`, so it must already be set; `Clone` is called
            // on it without a null check. The edit box then works on the clone and leaves the live
            // value untouched.
            if (_IsInEditMode == true)
            {
                m_BackupedTimecode = (TimeCodeGlobalInfo)m_Timecode.Clone();

                m_IpdTimecodeEditBoxVM.CurrentTC = m_BackupedTimecode;
            }
            else
            {
                // Leaving edit mode points the edit box back at `m_Timecode`. That value includes
                // anything set through `Timecode` during editing.
                m_IpdTimecodeEditBoxVM.CurrentTC = m_Timecode;

                // The displayed date is refreshed only when the primary timecode is neither empty
                // nor null. Otherwise the date already shown is kept.
                if ((m_Timecode.PrimaryTc.EmptyValue == false) && (m_Timecode.PrimaryTc.IsNull == false))
                    m_IpdTimecodeEditBoxVM.DisplayedDate = m_Timecode.PrimaryTc.DateTimeString;


            }
            // Notifies in both cases because the `Timecode` getter switches between the clone and
            // the live value depending on edit mode.
            OnPropertyChanged("Timecode");

        }

        private void DisplayedDateChanged_eEvent(WPFTimecodeEditBoxVM _sender, DateTime _DisplayedDate)
        {
            
        }
        #endregion methods   ######################################
    }
}
