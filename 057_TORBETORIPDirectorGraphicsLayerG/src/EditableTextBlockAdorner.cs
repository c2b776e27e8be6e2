/*
 * An adorner that lays a single-line text box over an EditableTextBlock so its text can be edited
 * in place. The text box is its only visual child, held in m_collection; each arrange pass sizes
 * it slightly larger than the block and gives it focus, and rendering draws a one-pixel border
 * around the same rectangle. SetContent loads the block's current text, and both Return and loss
 * of focus call CallTextCommand, which removes CR LF pairs and passes the text to the block's
 * SetTextCommand. The adorner never changes IsInEditMode itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Editable TextBlock Adorner
    /// </summary>
    public class EditableTextBlockAdorner : Adorner
    {
        //-----------------------------------------------------------------
        protected static String m_LogType = "GfxWPFControls";

        //-----------------------------------------------------------------
        private readonly VisualCollection m_collection;

        //-----------------------------------------------------------------
        private readonly TextBox m_textBox;

        //-----------------------------------------------------------------
        private readonly EditableTextBlock m_textBlock;

        //-----------------------------------------------------------------
        public EditableTextBlockAdorner(EditableTextBlock _adornedElement) : base(_adornedElement)
        {
            try
            {
                // The visual collection makes the text box a visual child of this adorner;
                // GetVisualChild and VisualChildrenCount expose it to layout, hit testing and
                // rendering.
                m_collection = new VisualCollection(this);
                m_textBox = new TextBox();
                m_textBlock = _adornedElement;

                m_textBox.AcceptsReturn = false;
                // Copied once from the block; 0 means no length limit.
                m_textBox.MaxLength = _adornedElement.MaxLength;

                // Both handlers commit: Return commits while the box keeps focus, and leaving the
                // box commits again.
                m_textBox.KeyUp += _textBox_KeyUp;
                m_textBox.LostFocus += _textBox_LostFocus;

                // Fonts are copied so the edited text looks like the block's text; later font
                // changes on the block do not reach this box.
                m_textBox.FontFamily = m_textBlock.FontFamily;
                m_textBox.FontSize = m_textBlock.FontSize;
                m_textBox.FontWeight = m_textBlock.FontWeight;
                m_textBox.Margin = m_textBox.Margin;

                m_collection.Add(m_textBox);
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        //-----------------------------------------------------------------
        public void SetContent()
        {
            try
            {
                // Starts from the block's shown text and selects all of it, so the first keystroke
                // replaces the old value.
                m_textBox.Text = m_textBlock.Text;
                m_textBox.SelectAll();
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        public void CallTextCommand()
        {
            // Replace enter 
            m_textBox.Text = m_textBox.Text.Replace("\r\n", String.Empty);

            // The command sees the text with CR LF pairs already removed, for example "a\r\nb"
            // arrives as "ab"; if CanExecute refuses, the text stays in the box and nothing is
            // sent.
            if (m_textBlock.SetTextCommand.CanExecute(m_textBox.Text))
            {
                m_textBlock.SetTextCommand.Execute(m_textBox.Text);
            }
        }

        //-----------------------------------------------------------------
        protected override Visual GetVisualChild(Int32 _index)
        {
            // The index is valid only from 0 to VisualChildrenCount - 1, which is just 0 once the
            // text box has been added.
            return m_collection[_index];
        }
        
        //-----------------------------------------------------------------
        protected override Int32 VisualChildrenCount
        {
            get { return m_collection.Count; }
        }
        //-----------------------------------------------------------------
        protected override Size ArrangeOverride(Size _finalSize)
        {
            try
            {
                // The box starts 2 pixels above the block and is 2 wider and 4 taller; a block of
                // 100 by 16 gets the rectangle at (0, -2) sized 102 by 20, which reaches 2 pixels
                // past the right and bottom edges. The size follows the block, not _finalSize.
                m_textBox.Arrange(new Rect(0, -2, m_textBlock.ActualWidth + 2, m_textBlock.ActualHeight + 4));
                // Focus is requested on every arrange pass, so the box takes keyboard focus as
                // soon as it is laid out.
                m_textBox.Focus();
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }

            return _finalSize;
        }

        //-----------------------------------------------------------------
        protected override void OnRender(DrawingContext _drawingContext)
        {
            try
            {
                // Draws the border on the same rectangle as the text box; FindResource throws when
                // the key is not found, and then the border is skipped and the error is logged.
                _drawingContext.DrawRectangle(null, new Pen { Brush = (Brush)m_textBox.FindResource("KeywordListEditBorder"), Thickness = 1 }, new Rect(0, -2, m_textBlock.ActualWidth + 2, m_textBlock.ActualHeight + 4));
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        private void _textBox_LostFocus(object _sender, RoutedEventArgs e)
        {
            try
            {
                // Any move of focus away from the box commits the text, even without Return.
                CallTextCommand();
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        //-----------------------------------------------------------------
        private void _textBox_KeyUp(object _sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits; no other key, Escape included, is handled here.
                if (e.Key == Key.Return)
                {
                    CallTextCommand();
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// TextBox Lost Focus Event
        /// </summary>
        public event RoutedEventHandler TextBoxLostFocus
        {
            // Subscriptions go straight to the inner text box, so outside handlers run next to the
            // adorner's own commit handlers rather than in place of them.
            add { m_textBox.LostFocus += value; }
            remove { m_textBox.LostFocus -= value; }
        }

        /// <summary>
        /// KeyUp Event
        /// </summary>
        public event KeyEventHandler TextBoxKeyUp
        {
            add { m_textBox.KeyUp += value; }
            remove { m_textBox.KeyUp -= value; }
        }
    }
}
