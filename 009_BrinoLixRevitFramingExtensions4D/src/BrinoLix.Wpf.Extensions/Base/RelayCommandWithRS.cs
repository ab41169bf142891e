/*
 * An ICommand that can always run and passes its parameter to the action given at construction.
 */
using System;
using System.Windows.Input;

namespace BrinoLix.Wpf.Extensions.Base
{
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;

        public RelayCommandWithRS(Action<object> execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Never raised, since CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
