/*
 * Setting Box or ConfirmBox, typically from XAML, runs BoxChanged, which hooks PasswordChanged on
 * the new box. The hook looks up NewUserController on every change rather than when it is
 * attached, so the controller may be set before or after the boxes.
 */
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Controler.CtrlSmallSetupConfigurator;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    /// <summary>
    /// Sits next to the two PasswordBoxes of the new-user dialog, like LoginValidator next to the login box.
    /// PasswordBox.Password cannot be bound, so this copies each box into the controller's Password and
    /// ConfirmedPassword as the user types; the controller's Add command compares them.
    /// </summary>
    internal class PasswordValidator : FrameworkElement
    {
        /// <summary>
        /// Both box properties share the BoxChanged callback, which tells them apart through
        /// e.Property.
        /// </summary>
        public static readonly DependencyProperty BoxProperty =
            DependencyProperty.Register("Box", typeof(PasswordBox), typeof(PasswordValidator), new PropertyMetadata(BoxChanged));

        public static readonly DependencyProperty ConfirmBoxProperty =
            DependencyProperty.Register("ConfirmBox", typeof(PasswordBox), typeof(PasswordValidator), new PropertyMetadata(BoxChanged));

        /// <summary>
        /// Has no change callback: the controller is only read inside the PasswordChanged hook.
        /// </summary>
        public static readonly DependencyProperty NewUserControllerProperty =
            DependencyProperty.Register("NewUserController", typeof(ICtrlNewUser), typeof(PasswordValidator), new FrameworkPropertyMetadata(null));

        public ICtrlNewUser NewUserController
        {
            get { return (ICtrlNewUser)GetValue(NewUserControllerProperty); }
            set { SetValue(NewUserControllerProperty, value); }
        }

        public PasswordBox Box
        {
            get { return (PasswordBox)GetValue(BoxProperty); }
            set { SetValue(BoxProperty, value); }
        }

        public PasswordBox ConfirmBox
        {
            get { return (PasswordBox)GetValue(ConfirmBoxProperty); }
            set { SetValue(ConfirmBoxProperty, value); }
        }

        private static void BoxChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PasswordValidator l_validator = (PasswordValidator)d;
            PasswordBox l_box = e.NewValue as PasswordBox;
            // Clearing the property attaches nothing.
            if (l_box == null)
            {
                return;
            }
            // The closure captures l_confirm and l_box once, so each hook always writes the same
            // controller field from the box it was attached to.
            bool l_confirm = e.Property == ConfirmBoxProperty;
            l_box.PasswordChanged += (obj, evt) =>
            {
                ICtrlNewUser l_controller = l_validator.NewUserController;
                // Changes made while no controller is set are dropped. Because each change sends
                // the full Password, the next keystroke after the controller is set still delivers
                // the whole text.
                if (l_controller == null)
                {
                    return;
                }
                if (l_confirm)
                {
                    l_controller.ConfirmedPassword = l_box.Password;
                }
                else
                {
                    l_controller.Password = l_box.Password;
                }
            };
        }
    }
}
