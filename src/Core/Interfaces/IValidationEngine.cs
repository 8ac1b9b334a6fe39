using System.Collections.Generic;
using Normevex.Core.Model;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Checks records against the rules of the engine's store and reports the failures.
    /// </summary>
    public interface IValidationEngine
    {
        void Validate(Record record);

        void Validate(IEnumerable<Record> records);
    }
}
