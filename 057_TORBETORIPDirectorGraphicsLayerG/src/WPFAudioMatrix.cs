/*
 * A user control that draws an audio routing grid. It has one column per source, one row per
 * output and a checkbox at each crossing, with headers labelled "A" plus a number. The dependency
 * properties Matrix, Offset, Sources and Outputs are copied into a private WPFAudioMatrixVM. That
 * view model owns the routing bytes and the checkbox states. Init builds the grid once, either on
 * Loaded or when Outputs is set while the view model's output count is still 0. It only does so
 * when the matrix length equals the output count. When a checkbox edits the routing in place, the
 * view model raises eMatrixUpdated and the control pushes its Matrix binding back to the source.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Interaction logic for WPFAudioMatrix2.xaml
    /// </summary>
    public partial class WPFAudioMatrix : UserControl, IDisposable
    {
        #region "Properties Variables" - Declarations - '+++
        /// <summary>
        /// Declared as IList&lt;byte&gt;, so any IList&lt;byte&gt; type can be set or bound.
        /// </summary>
        public static readonly DependencyProperty MatrixProperty = DependencyProperty.Register("Matrix", typeof(IList<byte>), typeof(WPFAudioMatrix), new PropertyMetadata(new byte[0] { }, OnMatrixChanged));
        /// <summary>
        /// Number added to the output row labels, so that output rows can start above A1.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.Register("Offset", typeof(int), typeof(WPFAudioMatrix), new PropertyMetadata(0, OnOffsetChanged));
        public static readonly DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(int), typeof(WPFAudioMatrix), new PropertyMetadata(0, OnSourcesChanged));
        public static readonly DependencyProperty OutputsProperty = DependencyProperty.Register("Outputs", typeof(int), typeof(WPFAudioMatrix), new PropertyMetadata(0, OnOutputsChanged));
        #endregion '---===



        /// <summary>
        /// While true, Matrix changes are not forwarded to the view model.
        /// </summary>
        private bool m_Lock = false;
        [System.ComponentModel.Description("Matrix Binded to your VM")]
        [System.ComponentModel.Category("TORBETOR")]
        public IList<byte> Matrix
        {
            get { return (IList<byte>)GetValue(MatrixProperty); }
            set { SetValue(MatrixProperty, value); }
        }
        public static void OnMatrixChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix)
            {
                ((WPFAudioMatrix)d).OnMatrixChanged((IList<byte>)e.NewValue);
            }
        }
        /// <summary>
        /// The view model's setter compares references. Handing it the same list instance again
        /// does not refresh the checkboxes, while a new list does.
        /// </summary>
        private void OnMatrixChanged(IList<byte> _NewValue)
        {
            if (m_Lock == false)
            {
                if (m_ViewModel != null)
                {
                    m_ViewModel.Matrix = _NewValue;
                }
            }
        }

        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Offset Binded to your VM")]
        public int Offset
        {
            get { return (int)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }
        public static void OnOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix)
            {
                ((WPFAudioMatrix)d).OnOffsetChanged((int)e.NewValue);
            }
        }
        /// <summary>
        /// Only copied, never reapplied. Row headers already built by Init keep the Offset they
        /// were created with.
        /// </summary>
        private void OnOffsetChanged(int _NewValue)
        {
            if (m_ViewModel != null)
            {
                m_ViewModel.Offset = _NewValue;
            }
        }

        [System.ComponentModel.Description("Sources Binded to your VM")]
        [System.ComponentModel.Category("TORBETOR")]
        public int Sources
        {
            get { return (int)GetValue(SourcesProperty); }
            set { SetValue(SourcesProperty, value); }
        }
        public static void OnSourcesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix)
            {
                ((WPFAudioMatrix)d).OnSourcesChanged((int)e.NewValue);
            }
        }
        /// <summary>
        /// Must be set before the grid is built. Init sizes the checkbox list from this value and
        /// never rebuilds.
        /// </summary>
        private void OnSourcesChanged(int _NewValue)
        {
            if (m_ViewModel != null)
            {
                m_ViewModel.Source = _NewValue;
            }
        }

        [System.ComponentModel.Category("TORBETOR")]
        [System.ComponentModel.Description("Outputs Binded to your VM")]
        public int Outputs
        {
            get { return (int)GetValue(OutputsProperty); }
            set { SetValue(OutputsProperty, value); }
        }
        public static void OnOutputsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WPFAudioMatrix)
            {
                ((WPFAudioMatrix)d).OnOutputsChanged((int)e.NewValue);
            }
        }
        /// <summary>
        /// The first non-zero Outputs value triggers Init, so Sources, Offset and a Matrix with
        /// Outputs entries should already be set. For example, with Sources still 0, Init creates
        /// no checkboxes and marks itself done.
        /// </summary>
        private void OnOutputsChanged(int _NewValue)
        {
            if (m_ViewModel != null)
            {
                if (m_ViewModel.Output == 0)
                {
                    m_ViewModel.Output = _NewValue;
                    Init();
                }
                else
                {
                    m_ViewModel.Output = _NewValue;
                }
            }
        }

        private bool m_IsInitialized = false;
        private WPFAudioMatrixVM m_ViewModel;
        /// <summary>
        /// Property values from XAML or bindings arrive after the constructor, so the view model
        /// already exists when the change callbacks run.
        /// </summary>
        public WPFAudioMatrix()
        {
            InitializeComponent();
            mainGrid.DataContext = m_ViewModel = new WPFAudioMatrixVM();
            if (m_ViewModel != null)
            {
                m_ViewModel.eMatrixUpdated += m_ViewModel_eMatrixUpdated;
            }
            Loaded += WPFAudioMatrix_Loaded;
        }

        void WPFAudioMatrix_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFControls", ex);
            }
        }
        /// <summary>
        /// Builds all headers, grid lines and checkboxes once. The flag stops a second build when
        /// both Loaded and the Outputs callback call it.
        /// </summary>
        private void Init()
        {
            try
            {
                // The matrix must hold exactly one byte per output. If it does not, nothing is
                // built and a later call may try again.
                if (!m_IsInitialized && m_ViewModel.Matrix != null && m_ViewModel.Matrix.Count == m_ViewModel.Output)
                {
                    m_IsInitialized = true;
                    Style styleHeader = TryFindResource("HeaderTextBlock") as Style;
                    Style styleRowHeader = TryFindResource("RowHeaderTextBlock") as Style;
                    Style styleSwapCheckBox = TryFindResource("SwapCheckBox") as Style;
                    Style styleVertical = TryFindResource("VerticalLineStyle") as Style;
                    Style styleHorizontal = TryFindResource("HorizontalLineStyle") as Style;

                    // The panel gets Sources columns and Outputs rows, matching the output-major
                    // order the view model uses for its check states.
                    CheckBoxRoot.Columns = Sources;
                    CheckBoxRoot.Rows = Outputs;

                    // Creates the view model's labels and check states and fills them from Matrix.
                    // This must happen before the bindings below, which index into those lists.
                    m_ViewModel.Init();
                    for (int j = 0; j < Sources; j++)
                    {
                        GridHearder.ColumnDefinitions.Add(new ColumnDefinition());
                        GridMatrix.ColumnDefinitions.Add(new ColumnDefinition());
                        TextBlock tx = new TextBlock();
                        tx.Text = "A" + (j + 1);
                        tx.Style = styleHeader;
                        GridHearder.Children.Add(tx);
                        Grid.SetColumn(tx, j);

                        Line line = new Line();
                        line.Style = styleVertical;
                        // Inserting at index 0 places each line before the panel's existing
                        // children, so the lines draw beneath them.
                        GridMatrix.Children.Insert(0, line);
                        Grid.SetColumn(line, j);
                    }


                    for (int j = 0; j < Outputs; j++)
                    {
                        GridRowHeader.RowDefinitions.Add(new RowDefinition());
                        GridMatrix.RowDefinitions.Add(new RowDefinition());

                        TextBlock tx = new TextBlock();
                        // Row labels include the offset. With Offset 8, the first row reads "A9".
                        tx.Text = "A" + (j + 1 + Offset);
                        tx.Style = styleRowHeader;
                        GridRowHeader.Children.Add(tx);
                        Grid.SetRow(tx, j);

                        tx = new TextBlock();
                        // Each row shows the view model's text for that output, such as "A3 -> A9"
                        // or "Mute -> A9". Replacing an item in the ObservableCollection refreshes
                        // the indexed binding.
                        tx.SetBinding(TextBlock.TextProperty, new Binding("OutputLabels[" + j + "]")
                        {
                            Source = m_ViewModel,
                            Mode = BindingMode.OneWay
                        });
                        tx.Style = styleRowHeader;
                        GridRowHeader.Children.Add(tx);
                        Grid.SetRow(tx, j);
                        // The bound label sits in column 2 of the row header grid, beside the
                        // number label in column 0.
                        Grid.SetColumn(tx, 2);

                        Line line = new Line();
                        line.Style = styleHorizontal;
                        GridMatrix.Children.Insert(0, line);
                        Grid.SetRow(line, j);
                    }
                    // Adds one checkbox per check state, in list order, so box i belongs to output
                    // i / Sources and source i % Sources.
                    for (int i = 0; i < m_ViewModel.CheckedState.Count; i++)
                    {
                        CheckBox checkBox = new CheckBox();
                        checkBox.Style = styleSwapCheckBox;
                        // TwoWay with the PropertyChanged trigger, so a click sets
                        // SwapCheckInfo.IsChecked at once and starts the view model's routing
                        // update.
                        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("CheckedState[" + i + "].IsChecked")
                        {
                            Source = m_ViewModel,
                            Mode = BindingMode.TwoWay,
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        });
                        CheckBoxRoot.Children.Add(checkBox);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFControls", ex);
            }
        }

        void audioMatrix_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Matrix")
            {
                m_Lock = true;
                m_Lock = false;
            }
        }

        /// <summary>
        /// The view model edits the bound list in place, so the property value never changes and no
        /// binding would notice. UpdateSource writes the same list back to the binding source,
        /// whether it is a single binding or a multi-binding.
        /// </summary>
        void m_ViewModel_eMatrixUpdated(WPFAudioMatrixVM _sender, bool _data)
        {
            try
            {
                var bindingExpression = GetBindingExpression(WPFAudioMatrix.MatrixProperty);
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateSource();
                }
                else
                {
                    MultiBindingExpression multiBindingExpression = BindingOperations.GetMultiBindingExpression(this, WPFAudioMatrix.MatrixProperty);
                    if (multiBindingExpression != null)
                    {
                        multiBindingExpression.UpdateSource();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("GfxWPFControls", ex);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Detaches from the view model before disposing it. The view model is then set to null, so
        /// later property callbacks skip it.
        /// </summary>
        public void Dispose()
        {
            if (m_ViewModel != null)
            {
                m_ViewModel.eMatrixUpdated -= m_ViewModel_eMatrixUpdated;
                m_ViewModel.Dispose();
                mainGrid.DataContext = m_ViewModel = null;
            }
        }

        #endregion
    }
}
