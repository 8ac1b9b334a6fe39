/*
 * Ribbon-styled notification window that closes itself when OKed is set to true.
 */
using System.Windows;
using System.Windows.Controls;
using Normevex.Core.Domain;
using Fluent;
using Normevex.Core.Interfaces;
using System.Windows.Interop;

namespace Normevex.Core.Client
{
    public partial class NotificationPrompt : RibbonWindow, INotificationPrompt
    {
        public NotificationPrompt()
        {
            InitializeComponent();
        }
        private bool oked = false;
        public bool OKed
        {
            get
            {
                return oked;
            }
            set
            {
                // The flag is stored before Close runs, so readers see true afterwards. Setting
                // false only stores the flag.
                oked = value;
                if (value)
                {
                    Close();
                }
            }
        }
    }
}
