using System;
using System.Linq;
using Normevex.Core.Domain;

namespace Normevex.Core.Client.Helpers
{
    /// <summary>
    /// Looks up configuration records across the program's stores.
    /// </summary>
    public static class CoreConfigurationHelper
    {
        /// <summary>
        /// The unit of that Id from the first store that has it, or null.
        /// </summary>
        public static Unit GetUnit(Guid id)
        {
            return All.AllStores.Values.Select(s => s.Single<Unit>(id)).FirstOrDefault(u => u != null);
        }
    }
}
