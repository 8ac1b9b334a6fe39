/*
 * Asks for the administrator password in a dialog whose DataContext must be an IPassword. Ok
 * stores the entered password and clears Cancel, while Cancel sets it, and both then close the
 * dialog through UI.CloseDialog.
 */
using System.Windows;
using System.Windows.Controls;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Extensions;

namespace Normevex.Core.Client
{
  /// <summary>
  /// Interaction logic for PasswordViewer.xaml
  /// </summary>
  public partial class PasswordViewer : Window, IPasswordViewer
  {
    public PasswordViewer()
      : base()
    {
      InitializeComponent();

    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
      (DataContext as IPassword).Cancel = true;

      UI.CloseDialog<IPasswordViewer>();
    }

    private void Ok_Click(object sender, RoutedEventArgs e)
    {
      (DataContext as IPassword).Cancel = false;
      (DataContext as IPassword).Password = AdministratorPassword.Password;

      UI.CloseDialog<IPasswordViewer>();

    }

  }
}
