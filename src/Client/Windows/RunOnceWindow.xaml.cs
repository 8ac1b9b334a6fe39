/*
 * Window code-behind whose constructor only loads the XAML component; it adds no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using Normevex.Core.Domain;
using Fluent;
using Normevex.Core.Interfaces;

namespace Normevex.Client.Windows
{
    public partial class RunOnceWindow : Window
    {
        public RunOnceWindow()
        {
            InitializeComponent();
        }
    }
}
