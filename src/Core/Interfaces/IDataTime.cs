using System;

namespace Normevex.Core.Interfaces
{
    /// <summary>
    /// Knows when data last arrived from the rack, so that diagnostics can tell stale data.
    /// </summary>
    public interface IDataTime
    {
        /// <summary>
        /// The local time of the last data, DateTime.MinValue while none has come.
        /// </summary>
        DateTime LastDataTime { get; }
    }
}
