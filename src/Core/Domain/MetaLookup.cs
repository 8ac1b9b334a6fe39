using System;
using Normevex.Core.Client.Helpers;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// Finds the record that a record's type or unit id names: in the record's own store, or else
    /// in the templates (the Post store), where the types and units are kept.
    /// </summary>
    internal static class MetaLookup
    {
        public static Record Find(Record owner, Guid id)
        {
            if (id == Guid.Empty)
            {
                return null;
            }
            var found = owner.Store == null ? null : owner.Store.Single<Record>(id);
            IStore templates;
            if (found == null && All.AllStores.TryGetValue(Stores.Post, out templates) && templates != owner.Store)
            {
                found = templates.Single<Record>(id);
            }
            return found;
        }
    }
}
