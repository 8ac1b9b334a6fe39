/*
 * An empty view model: LoadData and ClearData do nothing. RunOnceApplication takes an instance in
 * its constructor and keeps it in a private property.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using Microsoft.Win32;

using Normevex.Core.Client;
using Normevex.Core;
using Normevex.Core.Updates;

namespace Normevex.Client.ViewModels
{
    public class RunOnceViewModel : ViewModel
    {
        #region Constructor
        public RunOnceViewModel()
        {
        }

        #endregion

        #region ViewModel implementation

        /// <summary>
        /// Not supported
        /// </summary>
        protected override void LoadData() { }

        /// <summary>
        /// Not supported
        /// </summary>
        protected override void ClearData() { }
        #endregion                                         
    }
}
