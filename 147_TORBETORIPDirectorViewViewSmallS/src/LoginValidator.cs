/*
 * Turns a login text box's border red when the new-user controller rejects the login, restores the
 * original border when the login is accepted, and reports the result through LoginValid. Setting
 * Box saves the box's current border brush, unhooks any earlier box and hooks a LostFocus handler
 * that calls CheckUserLogin. Loaded and Unloaded hook and unhook that handler again. Saved brushes
 * sit in a static dictionary keyed by text box, which every validator shares.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    internal class LoginValidator : FrameworkElement
    {
        public static readonly DependencyProperty BoxProperty =

           DependencyProperty.Register("Box", typeof(TextBox), typeof(LoginValidator), new PropertyMetadata(BoxChanged));

        /// <summary>
        /// Holds the original border brush of each hooked text box across all validator instances.
        /// DetachBox removes an entry and AttachBox puts it back.
        /// </summary>
        static private IDictionary<TextBox, Brush> _textBoxes = new Dictionary<TextBox, Brush>();

        public static readonly DependencyProperty NewUserControllerProperty =
            DependencyProperty.Register("NewUserController", typeof(ICtrlNewUser), typeof(LoginValidator), new FrameworkPropertyMetadata(null));


        public static readonly DependencyProperty LoginValidProperty =
            DependencyProperty.Register("LoginValid", typeof(bool), typeof(LoginValidator), new FrameworkPropertyMetadata(true));

        public ICtrlNewUser NewUserController
        {
            get { return (ICtrlNewUser)GetValue(NewUserControllerProperty); }
            set { SetValue(NewUserControllerProperty, value); }
        }

        public bool LoginValid
        {
            get { return (bool)GetValue(LoginValidProperty); }
            set { SetValue(LoginValidProperty, value); }
        }

        private TextBox _attachedBox;
        private RoutedEventHandler _lostFocusHandler;
        /// <summary>
        /// Keeps the box's original brush on this instance. After DetachBox has removed the
        /// dictionary entry on Unloaded, AttachBox can put it back; without this, the handler's
        /// lookup would find no key.
        /// </summary>
        private Brush _boxBrush;

        public LoginValidator()
        {
            Loaded += (sender, args) => AttachBox();
            Unloaded += (sender, args) => DetachBox();
        }

        private void AttachBox()
        {
            // Hooks only when nothing is hooked yet and BoxChanged has already built the handler.
            // A Loaded that follows BoxChanged's direct hook therefore adds no second
            // subscription.
            if (_attachedBox != null || Box == null || _lostFocusHandler == null) return;
            _textBoxes[Box] = _boxBrush;
            Box.LostFocus += _lostFocusHandler;
            _attachedBox = Box;
        }

        private void DetachBox()
        {
            if (_attachedBox == null) return;
            _attachedBox.LostFocus -= _lostFocusHandler;
            _textBoxes.Remove(_attachedBox);
            _attachedBox = null;
        }

        public TextBox Box
        {
            get { return (TextBox)GetValue(BoxProperty); }
            set { SetValue(BoxProperty, value); }
        }

        private static void BoxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LoginValidator l_LoginValidator = (LoginValidator)d;
            l_LoginValidator.DetachBox();
            // The brush is read before the handler can paint the box red, so it is the colour to
            // restore after a valid login.
            l_LoginValidator._boxBrush = l_LoginValidator.Box.BorderBrush;
            _textBoxes[l_LoginValidator.Box] = l_LoginValidator.Box.BorderBrush;

            l_LoginValidator._lostFocusHandler = (obj, evt) =>
            {
                // Starts from the saved original brush, and with no controller set the box is just
                // reset to it. Example: a grey box that fails turns red, and on a later pass it
                // goes back to grey.
                Brush l_brush = _textBoxes[l_LoginValidator.Box];

                if (l_LoginValidator.NewUserController != null)
                {
                    if (l_LoginValidator.NewUserController.CheckUserLogin())
                    {
                        l_LoginValidator.LoginValid = true;
                    }
                    else
                    {
                        l_brush = new SolidColorBrush(Colors.Red);
                        l_LoginValidator.LoginValid = false;
                    }
                }

                if (l_brush != l_LoginValidator.Box.BorderBrush)
                {
                    l_LoginValidator.Box.BorderBrush = l_brush;
                }
            };
            // Hooked at once instead of waiting for Loaded. AttachBox then finds _attachedBox set
            // and does nothing.
            l_LoginValidator.Box.LostFocus += l_LoginValidator._lostFocusHandler;
            l_LoginValidator._attachedBox = l_LoginValidator.Box;
        }
    }
}
