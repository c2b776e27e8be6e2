/*
 * Wraps the inner audioMatrix element in a user control whose Matrix, Offset, Sources and Outputs
 * dependency properties can be bound from a view model. Each property's static change callback
 * routes to an instance method that pushes the new value into audioMatrix. Matrix also flows back:
 * when audioMatrix reports a Matrix change, the value is copied into the dependency property while
 * m_Lock blocks the forward push. The control's Height follows audioMatrix, and Dispose detaches
 * the back-flow handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls 
{
    /// <summary>
    /// Interaction logic for WPFAudioMatrix.xaml
    /// </summary>
    public partial class WPFAudioMatrix2 : UserControl,IDisposable
    {
        #region Dependency Properties

        /// <summary>
        /// The default is an empty byte array shared by every instance, so an unset Matrix is empty
        /// rather than null.
        /// </summary>
        public static readonly DependencyProperty MatrixProperty =
        DependencyProperty.Register("Matrix", typeof(IList<byte>), typeof(WPFAudioMatrix2), new PropertyMetadata(new byte[] { }, OnMatrixChanged));
        [Description("Matrix Binded to your VM"), Category("TORBETOR")]
        public IList<byte> Matrix
        {
            get { return (IList<byte>)GetValue(MatrixProperty); }
            set { SetValue(MatrixProperty,value); }
        }
        /// <summary>
        /// The static callback converts NewValue to byte[], so Matrix may hold any
        /// IList&lt;byte&gt;.
        /// </summary>
        public static void OnMatrixChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {
                // A byte[] passes through as is, null stays null, and any other list is copied
                // into a new array, e.g. a List<byte> {3, 7} becomes byte[] {3, 7}.
                if (d is WPFAudioMatrix2)
                    (d as WPFAudioMatrix2).OnMatrixChanged(e.NewValue as byte[] ?? (e.NewValue == null ? null : new List<byte>((IList<byte>)e.NewValue).ToArray()));
        }
        /// <summary>
        /// True only while audioMatrix_PropertyChanged writes Matrix, so the callback this triggers
        /// does not assign the value back into audioMatrix.
        /// </summary>
        bool m_Lock = false;
        void OnMatrixChanged(byte[] _NewValue)
        {
            if (!m_Lock)
                audioMatrix.Matrix = _NewValue;
            
        }

        /// <summary>
        /// Offset, Sources and Outputs have no lock: each change is forwarded to audioMatrix, and
        /// nothing copies them back.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty =
        DependencyProperty.Register("Offset", typeof(int), typeof(WPFAudioMatrix2), new PropertyMetadata(0, OnOffsetChanged));
        [Category("TORBETOR"), Description("Offset Binded to your VM")]
        public int Offset
        {
            get { return (int)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }
        public static void OnOffsetChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix2)
                (d as WPFAudioMatrix2).OnOffsetChanged((int)e.NewValue);
        }
        void OnOffsetChanged(int _NewValue)
        {
            audioMatrix.Offset = _NewValue;
        }

        public static readonly DependencyProperty SourcesProperty =
        DependencyProperty.Register("Sources", typeof(int), typeof(WPFAudioMatrix2), new PropertyMetadata(0, OnSourcesChanged));
        [Description("Sources Binded to your VM"), Category("TORBETOR")]
        public int Sources
        {
            get { return (int)GetValue(SourcesProperty); }
            set { SetValue(SourcesProperty, value); }
        }
        public static void OnSourcesChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix2)
                (d as WPFAudioMatrix2).OnSourcesChanged((int)e.NewValue);
        }
        void OnSourcesChanged(int _NewValue)
        {
            audioMatrix.Sources = _NewValue;
        }

        public static readonly DependencyProperty OutputsProperty =
        DependencyProperty.Register("Outputs", typeof(int), typeof(WPFAudioMatrix2), new PropertyMetadata(0, OnOutputsChanged));
        [Category("TORBETOR"), Description("Outputs Binded to your VM")]
        public int Outputs
        {
            get { return (int)GetValue(OutputsProperty); }
            set { SetValue(OutputsProperty, value); }
        }
        public static void OnOutputsChanged(DependencyObject d,
                 DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix2)
                (d as WPFAudioMatrix2).OnOutputsChanged((int)e.NewValue);
        }
        void OnOutputsChanged(int _NewValue)
        {
            audioMatrix.Outputs = _NewValue;
        }

        #endregion

        public WPFAudioMatrix2()
        {
          
            InitializeComponent();
            // Subscribed after InitializeComponent because that call creates audioMatrix; Dispose
            // removes this handler.
            audioMatrix.PropertyChanged += audioMatrix_PropertyChanged;
            // Starting height, replaced by audioMatrix's height when audioMatrix_SizeChanged runs.
            this.Height = 10;
        }

        void audioMatrix_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Matrix flows back to the bound property; other audioMatrix changes are ignored.
            if(e.PropertyName =="Matrix")
            {
                m_Lock = true;
                // This set triggers OnMatrixChanged; with m_Lock true it skips reassigning
                // audioMatrix.Matrix, which would otherwise send the value straight back to its
                // source.
                Matrix=audioMatrix.Matrix;
                m_Lock = false;

            }
        }


        public void Dispose()
        {
            // Afterwards audioMatrix changes no longer reach the bound Matrix, though the
            // dependency properties still forward into audioMatrix.
            audioMatrix.PropertyChanged -= audioMatrix_PropertyChanged;
        }

        private void audioMatrix_SizeChanged(object sender, EventArgs e)
        {
            this.Height = audioMatrix.Height;
            

        }

       



    }
}
