using System;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib
{
    /// <summary>
    /// ICommand that calls the given methods. Without a CanExecute method the command can always run.
    /// CanExecuteChanged follows the WPF requery (focus and input changes).
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action m_Execute;
        private readonly Func<bool> m_CanExecute;

        public DelegateCommand(Action _execute, Func<bool> _canExecute = null)
        {
            if (_execute == null)
            {
                throw new ArgumentNullException("_execute");
            }
            m_Execute = _execute;
            m_CanExecute = _canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object _parameter)
        {
            return m_CanExecute == null || m_CanExecute();
        }

        public void Execute(object _parameter)
        {
            if (CanExecute(_parameter))
            {
                m_Execute();
            }
        }
    }

    /// <summary>
    /// ICommand whose parameter is passed to the methods as a T. A null parameter gives default(T).
    /// An optional IsChecked method tells whether the choice a parameter stands for is the current one.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> m_Execute;
        private readonly Func<T, bool> m_CanExecute;
        private readonly Func<T, bool> m_IsChecked;

        public DelegateCommand(Action<T> _execute, Func<T, bool> _canExecute = null, Func<T, bool> _isChecked = null)
        {
            if (_execute == null)
            {
                throw new ArgumentNullException("_execute");
            }
            m_Execute = _execute;
            m_CanExecute = _canExecute;
            m_IsChecked = _isChecked;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool IsChecked(object _parameter)
        {
            return m_IsChecked != null && m_IsChecked(ToT(_parameter));
        }

        public bool CanExecute(object _parameter)
        {
            return m_CanExecute == null || m_CanExecute(ToT(_parameter));
        }

        public void Execute(object _parameter)
        {
            if (CanExecute(_parameter))
            {
                m_Execute(ToT(_parameter));
            }
        }

        private static T ToT(object _parameter)
        {
            return _parameter == null ? default(T) : (T)_parameter;
        }
    }
}
