using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The process variable inputs of the store, every one of them; new ones are made from a
    /// blank process variable with a new id.
    /// </summary>
    public class ProcessVariableViewModel : ViewModel<ProcessVariable>
    {
        public ProcessVariableViewModel(IStore store)
            : base("ProcessVariables", new ProcessVariable { Id = Guid.NewGuid() }, store, false, null)
        {
        }
    }
}
