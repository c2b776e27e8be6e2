/*
 * Button whose click runs its bound command directly and then raises Click, logging any exception
 * instead of letting it escape the click handling.
 */
using System;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Classe permettant d'utiliser la méthode OnClick de façon protected
    /// </summary>
    public class ButtonCommand : Button
    {
        /// <summary>
        /// Replaces the base click handling: the command runs first and the Click event follows, so
        /// Click handlers already see the command's effects. Click is raised even when there is no
        /// command or CanExecute returns false.
        /// </summary>
        protected override void OnClick()
        {
            try
            {
                ICommand command = this.Command;
                if (command != null)
                {
                    object commandParameter = CommandParameter;
                    IInputElement commandTarget = CommandTarget;
                    RoutedCommand routedCommand = command as RoutedCommand;
                    if (routedCommand != null)
                    {
                        // A routed command with no explicit target is routed from this button
                        // itself.
                        if (commandTarget == null)
                            commandTarget = this as IInputElement;
                        if (routedCommand.CanExecute(commandParameter, commandTarget))
                            routedCommand.Execute(commandParameter, commandTarget);
                    }
                    else if (command.CanExecute(commandParameter))
                        command.Execute(commandParameter);
                }
                System.Windows.RoutedEventArgs e = new RoutedEventArgs(Button.ClickEvent, this);
                this.RaiseEvent(e);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("ButtonCommand", ex);
            }
        }
    }
}
