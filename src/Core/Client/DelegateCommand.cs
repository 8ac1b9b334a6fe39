using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Normevex.Core.Client
{
    /// <summary>
    /// A command that runs a delegate, with a delegate that says whether it can run. The command
    /// parameter is handed to both as T (default(T) when it is not a T). Changed makes views ask
    /// CanExecute again, and so does WPF's requery (CommandManager.RequerySuggested) where WPF runs.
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

        private EventHandler canExecuteChanged;

        public event EventHandler CanExecuteChanged
        {
            add
            {
                canExecuteChanged += value;
                if (UI.IsWpfLoaded) Requery(value, true);
            }
            remove
            {
                canExecuteChanged -= value;
                if (UI.IsWpfLoaded) Requery(value, false);
            }
        }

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
            canExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Touches CommandManager only where WPF is loaded, so that the command loads under Mono.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Requery(EventHandler handler, bool add)
        {
            if (add)
            {
                CommandManager.RequerySuggested += handler;
            }
            else
            {
                CommandManager.RequerySuggested -= handler;
            }
        }

        private static T Convert(object parameter)
        {
            return parameter is T ? (T)parameter : default(T);
        }
    }
}
