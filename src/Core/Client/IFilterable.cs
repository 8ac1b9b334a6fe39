using System;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// A view model whose records the application can narrow, such as to the branch of the
    /// selected record.
    /// </summary>
    public interface IFilterable
    {
        /// <summary>
        /// Whether the application's filter applies to this view model.
        /// </summary>
        bool FilteringActive { get; set; }

        /// <summary>
        /// Shows only the records that pass the filter, on top of the view model's own filter;
        /// r => true shows them all again.
        /// </summary>
        void SetWhere(Func<Record, bool> where);
    }
}
