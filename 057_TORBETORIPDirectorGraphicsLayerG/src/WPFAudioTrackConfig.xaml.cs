/*
 * Wraps a ucTracks track picker in a WPF user control and connects it to bindable dependency
 * properties. The audio layout flows down: a new AudioConfiguration value reaches the instance
 * callback, which hands it to ucTracks1. Selections flow up: when ucTracks1 raises
 * eSelectionChanged, the handler copies its two masks into SelectedAudioTracks and
 * SelectedSourceTracks, so bindings on those properties see each change made in the picker.
 */
#region Using directives

using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion


namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Interaction logic for WPFAudioTrackConfig.xaml
    /// </summary>
    
    public partial class WPFAudioTrackConfig : UserControl
    {
        /// <summary>
        /// Selects which channel checkboxes and group frames ucTracks1 shows; bindings and styles
        /// set the dependency property directly and skip this wrapper, but they still reach the
        /// change callback.
        /// </summary>
        [Description("AudioConfiguration Binded to your VM"), Category("TORBETOR")]
        public CIPRemoteConstants.AudioConfiguration AudioConfiguration
        {
            get
            {
                return (CIPRemoteConstants.AudioConfiguration)GetValue(AudioConfigurationProperty);
            }
            set
            {
                SetValue(WPFAudioTrackConfig.AudioConfigurationProperty, value);
            }
        }
        /// <summary>
        /// The default is Surround_Surround, and WPF runs no change callback for the default value,
        /// so ucTracks1 keeps its own initial layout until a different value is assigned.
        /// </summary>
        public static readonly DependencyProperty AudioConfigurationProperty = DependencyProperty.Register("AudioConfiguration", 
            typeof(CIPRemoteConstants.AudioConfiguration), typeof(WPFAudioTrackConfig), new PropertyMetadata(CIPRemoteConstants.AudioConfiguration.Surround_Surround, new PropertyChangedCallback(OnAudioConfigurationChanged)));

        public static void OnAudioConfigurationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared by the registration, so it casts the sender back
            // to this control before forwarding the new value.
            if (d is WPFAudioTrackConfig)
            {
                ((WPFAudioTrackConfig)d).OnAudioConfigurationChanged((CIPRemoteConstants.AudioConfiguration)e.NewValue);
            }
        }

        /// <summary>
        /// The ucTracks setter reacts by showing or hiding boxes and frames and by resizing the
        /// first group.
        /// </summary>
        private void OnAudioConfigurationChanged(CIPRemoteConstants.AudioConfiguration _NewValue)
        {
            ucTracks1.AudioConfiguration = _NewValue;
        }

        [Description("SelectedSourceTracks Binded to your VM"), Category("TORBETOR")]
        public ushort SelectedSourceTracks
        {
            get
            {
                return (ushort)GetValue(SelectedSourceTracksProperty);
            }
            set
            {
                SetValue(WPFAudioTrackConfig.SelectedSourceTracksProperty, value);
            }
        }
        /// <summary>
        /// Starts as mask 0; ucTracks1's SelectedSourceTracks replaces it on each selection event.
        /// </summary>
        public static readonly DependencyProperty SelectedSourceTracksProperty = DependencyProperty.Register("SelectedSourceTracks",
            typeof(ushort), typeof(WPFAudioTrackConfig), new PropertyMetadata((ushort)0, new PropertyChangedCallback(OnSelectedSourceTracksChanged)));

        public static void OnSelectedSourceTracksChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioTrackConfig)
            {
                ((WPFAudioTrackConfig)d).OnSelectedSourceTracksChanged((ushort)e.NewValue);
            }
        }

        private void OnSelectedSourceTracksChanged(ushort _NewValue)
        {
        }

        [Description("SelectedAudioTracks Binded to your VM"), Category("TORBETOR")]
        public ushort SelectedAudioTracks
        {
            get
            {
                return (ushort)GetValue(SelectedAudioTracksProperty);
            }
            set
            {
                SetValue(WPFAudioTrackConfig.SelectedAudioTracksProperty, value);
            }
        }
        /// <summary>
        /// Starts as mask 1; ucTracks1's SelectedAudioTracks replaces it whenever the picker
        /// reports a change.
        /// </summary>
        public static readonly DependencyProperty SelectedAudioTracksProperty = DependencyProperty.Register("SelectedAudioTracks",
            typeof(ushort), typeof(WPFAudioTrackConfig), new PropertyMetadata((ushort)1, new PropertyChangedCallback(OnSelectedAudioTracksChanged)));

        public static void OnSelectedAudioTracksChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioTrackConfig)
            {
                ((WPFAudioTrackConfig)d).OnSelectedAudioTracksChanged((ushort)e.NewValue);
            }
        }

        private void OnSelectedAudioTracksChanged(ushort _NewValue)
        {
        }


        public WPFAudioTrackConfig()
        {
            InitializeComponent();
            // The subscription needs ucTracks1, which InitializeComponent creates; selection
            // events raised before this line don't reach the dependency properties.
            ucTracks1.eSelectionChanged += new IPEvent<ucTracks, object>.IPEventEventHandler(ucTracks1_eSelectionChanged);
        }

        private void ucTracks1_eSelectionChanged(ucTracks _sender, object _data)
        {
            // Each assignment stores a local value and notifies bindings; assigning a value equal
            // to the current one raises no change callback.
            SelectedAudioTracks = ucTracks1.SelectedAudioTracks;
            SelectedSourceTracks = ucTracks1.SelectedSourceTracks;
        }
    }
}
