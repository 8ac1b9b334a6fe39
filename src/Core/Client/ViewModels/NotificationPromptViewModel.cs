using System;
using System.Windows.Input;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The model of a notification prompt: a header and a statement, with Continue and Close
    /// commands. Result is Back until Continue is chosen, so a prompt closed any other way counts
    /// as going back.
    /// </summary>
    public class NotificationPromptViewModel : ViewModel
    {
        private readonly Func<bool> canContinue;
        private readonly Action close;

        /// <summary>
        /// canContinue enables Continue; close closes the prompt and runs after either command.
        /// cannotContinueTip is shown on Continue while it is disabled; closeTip and continueTip
        /// are the two commands' labels.
        /// </summary>
        public NotificationPromptViewModel(Func<bool> canContinue, Action close, string cannotContinueTip, string closeTip = null, string continueTip = null)
        {
            this.canContinue = canContinue;
            this.close = close;
            CannotContinueTip = cannotContinueTip;
            CloseTip = closeTip;
            ContinueTip = continueTip;
            Result = ContinueResult.Back;
            ContinueCommand = new DelegateCommand<string>(s => this.canContinue(), ExecuteContinue);
            CloseCommand = new DelegateCommand<string>(s => true, ExecuteClose);
        }

        public ICommand ContinueCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public string CannotContinueTip { get; private set; }

        public string CloseTip { get; private set; }

        public string ContinueTip { get; private set; }

        /// <summary>
        /// The user's choice, read by the caller once the modal prompt has closed.
        /// </summary>
        public ContinueResult Result { get; private set; }

        private string notificationHeader = string.Empty;
        public string NotificationHeader
        {
            get { return notificationHeader; }
            set
            {
                notificationHeader = value;
                Change();
            }
        }

        private string notificationStatement = string.Empty;
        public string NotificationStatement
        {
            get { return notificationStatement; }
            set
            {
                notificationStatement = value;
                Change();
            }
        }

        public void ExecuteContinue(string s)
        {
            Result = ContinueResult.Continue;
            close();
        }

        public void ExecuteClose(string s)
        {
            Result = ContinueResult.Back;
            close();
        }
    }
}
