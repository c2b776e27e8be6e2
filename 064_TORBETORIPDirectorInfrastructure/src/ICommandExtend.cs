using System.Windows.Input;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class ICommandExtend
    {
        /// <summary>
        /// Executes the command when it can execute with this parameter.
        /// </summary>
        public static bool IPD_TryExecute(this ICommand _command, object _parameter)
        {
            if (_command == null || !_command.CanExecute(_parameter))
            {
                return false;
            }
            _command.Execute(_parameter);
            return true;
        }
    }
}
