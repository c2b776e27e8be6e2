/*
 * A text block that can be edited in place. A middle click or a double click only runs
 * RequestEditCommand; editing starts when IsInEditMode turns true, which places an
 * EditableTextBlockAdorner holding a text box over the block in its adorner layer. Turning
 * IsInEditMode false removes that adorner and refreshes Text from its binding, so the shown value
 * comes from the source rather than from what was typed. The adorner is kept in m_adorner and
 * reused for later edits; it reads MaxLength when it is created, and it sends the edited text to
 * SetTextCommand.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Editable TextBlock
    /// </summary>
    public class EditableTextBlock : TextBlock
    {
        //-----------------------------------------------------------------
        protected static String m_LogType = "GfxWPFControls";

        //-----------------------------------------------------------------
        private EditableTextBlockAdorner m_adorner;

        /// <summary>
        /// Request Edit StringComand
        /// </summary>
        public static readonly DependencyProperty RequestEditCommandProperty =
            DependencyProperty.Register("RequestEditCommand", typeof(ICommand), typeof(EditableTextBlock), new PropertyMetadata(null, RequestEditCommandChanged));

        /// <summary>
        /// Get/Set Request Edit String Command
        /// </summary>
        public ICommand RequestEditCommand
        {
            get { return (ICommand)GetValue(RequestEditCommandProperty); }
            set { SetValue(RequestEditCommandProperty, value); }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Request Edit Callbak
        /// </summary>
        /// <param name="d">EditableTextBlock</param>
        /// <param name="e">String type</param>
        public static void RequestEditCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Routes the change to the instance; senders of any other type are ignored.
            if (d is EditableTextBlock)
            {
                (d as EditableTextBlock).RequestEditCommandChanged((ICommand)e.NewValue);
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Request Edit Callback
        /// </summary>
        /// <param name="_RequestEditCommand">New Request Edit Command</param>
        private void RequestEditCommandChanged(ICommand _RequestEditCommand)
        {

        }

        /// <summary>
        /// Set String Command
        /// </summary>
        public static readonly DependencyProperty SetTextCommandProperty =
            DependencyProperty.Register("SetTextCommand", typeof(ICommand), typeof(EditableTextBlock),
                                new PropertyMetadata(null, SetTextCommandChanged));

        /// <summary>
        /// Get/Set Set String Command
        /// </summary>
        public ICommand SetTextCommand
        {
            get { return (ICommand)GetValue(SetTextCommandProperty); }
            set { SetValue(SetTextCommandProperty, value); }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Set String Callbak
        /// </summary>
        /// <param name="d">EditableTextBlock</param>
        /// <param name="e">String type</param>
        public static void SetTextCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is EditableTextBlock)
            {
                (d as EditableTextBlock).SetTextCommandChanged((ICommand)e.NewValue);
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Set String Callback
        /// </summary>
        /// <param name="_NewSetTextCommand">New Set String Command</param>
        private void SetTextCommandChanged(ICommand _NewSetTextCommand)
        {

        }

        /// <summary>
        /// EditMode Dependency
        /// </summary>
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register("IsInEditMode", typeof(Boolean), typeof(EditableTextBlock), 
                                        new FrameworkPropertyMetadata(false, IsInEditModeUpdate));

        //-----------------------------------------------------------------
        /// <summary>
        /// Edit Mode Update Callback
        /// </summary>
        private static void IsInEditModeUpdate(DependencyObject _obj, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // The callback is static and shared by all instances, so the block is recovered
                // from the sender, and for any other type nothing happens.
                var editableBlock = _obj as EditableTextBlock;

                if (editableBlock != null)
                {
                    // The layer is looked up on each change and can be null, for example when no
                    // adorner decorator sits above the block; then no text box appears, but
                    // IsInEditMode still holds the new value.
                    var layer = AdornerLayer.GetAdornerLayer(editableBlock);

                    if (editableBlock.IsInEditMode)
                    {
                        // The adorner is created on the first edit and kept, so the MaxLength and
                        // fonts it copied at that point stay in use for every later edit of this
                        // block.
                        if (editableBlock.m_adorner == null)
                        {
                            editableBlock.m_adorner = new EditableTextBlockAdorner(editableBlock);
                        }

                        // Reloads the text box from the current Text and selects all of it each
                        // time editing starts, so leftover input from an earlier edit is
                        // discarded.
                        editableBlock.m_adorner.SetContent();

                        // The callback runs only when the value really changes, so each add
                        // follows a false that has already removed the adorner, and the same
                        // adorner is not stacked twice.
                        if (layer != null)
                            layer.Add(editableBlock.m_adorner);
                    }
                    else
                    {
                        if (layer != null)
                        {
                            // GetAdorners returns null when nothing adorns the block, hence the
                            // check; adorners are matched by type, so other adorners on this block
                            // remain.
                            var adorners = layer.GetAdorners(editableBlock);

                            if (adorners != null)
                            {
                                foreach (var adorner in adorners)
                                {
                                    if (adorner is EditableTextBlockAdorner)
                                        layer.Remove(adorner);
                                }
                            }
                            // This refresh sits inside the layer check, so it is skipped when no
                            // adorner layer was found; when Text has no binding, exp is null and
                            // the current text stays.
                            var exp = editableBlock.GetBindingExpression(TextBlock.TextProperty);
                            if (exp != null)
                            {
                                // Pulls Text back from the binding source; what was typed shows
                                // only if SetTextCommand has already updated that source.
                                exp.UpdateTarget();
                            }
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// MaxLength Dependency
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(Int32),
                                                                                typeof(EditableTextBlock), new UIPropertyMetadata(0));
      
        //-----------------------------------------------------------------
        /// <summary>
        /// Mouse Down Event. Call Edit Command
        /// </summary>
        /// <param name="e">MouseButtonEventArgs type</param>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            try
            {
                // ClickCount applies to whichever button was pressed, so the second press of a
                // double click with any button qualifies, as does a single middle-button press.
                if (e.MiddleButton == MouseButtonState.Pressed || e.ClickCount == 2)
                {
                    // The command gets null as its parameter for both CanExecute and Execute; with
                    // no command bound, the click does nothing.
                    if (this.RequestEditCommand != null && this.RequestEditCommand.CanExecute(null))
                    {
                        this.RequestEditCommand.Execute(null);
                    }
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        /// <summary>
        /// Get/Set Edit Mode Status
        /// </summary>
        public Boolean IsInEditMode
        {
            get { return (System.Boolean)GetValue(IsInEditModeProperty); }
            set { SetValue(IsInEditModeProperty, value); }
        }

        /// <summary>
        /// Get/Set Max Length. 
        /// </summary>
        public Int32 MaxLength
        {
            // Defaults to 0, which a TextBox treats as no length limit; the adorner copies it only
            // once, when it is first created.
            get { return (Int32)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }
    }
}
