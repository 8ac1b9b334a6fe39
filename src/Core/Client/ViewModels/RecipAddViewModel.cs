using System;
using Normevex.Core.Domain;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Client.ViewModels
{
    /// <summary>
    /// The add menu of the recip screens: adds a throw of its own (no parent), which both recip
    /// screens list.
    /// </summary>
    public class RecipAddViewModel : AddRowViewModel
    {
        public const string RecipThrowNameId = "RecipThrow";

        public RecipAddViewModel(IStore store, IValidationEngine engine)
            : base(store, engine, RecipThrowNameId)
        {
        }

        protected override Record MakeRecord()
        {
            return new RecipThrow { Id = Guid.NewGuid(), ParentId = Guid.Empty, Name = StringTable.Get(RecipThrowNameId) };
        }
    }
}
