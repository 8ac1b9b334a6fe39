using System;
using System.Windows.Input;

namespace Normevex.Core.Client
{
    /// <summary>
    /// A command that runs a delegate, with a delegate that says whether it can run. The command
    /// parameter is handed to both as T (default(T) when it is not a T). Changed makes views ask
    /// CanExecute again.
    /// </summary>
    public class DelegateCommand<T> : ICommand, IChange
    {
        private readonly Func<T, bool> canExecute;
        private readonly Action<T> execute;

        public DelegateCommand(Func<T, bool> canExecute, Action<T> execute)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            this.canExecute = canExecute;
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(Convert(parameter));
        }

        public void Execute(object parameter)
        {
            execute(Convert(parameter));
        }

        /// <summary>
        /// Raises CanExecuteChanged; call it on the UI thread.
        /// </summary>
        public void Changed()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        private static T Convert(object parameter)
        {
            return parameter is T ? (T)parameter : default(T);
        }
    }
}
