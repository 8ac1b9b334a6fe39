using System;
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The application's filter box: narrows the view models that have filtering on to the
    /// records with a value containing the text, and loads those shown now again, as the template
    /// editor's filters do, so that the narrowing shows at once.
    /// </summary>
    public static class TextFilter
    {
        /// <summary>
        /// Narrows the filterables to the text; empty text shows every record again.
        /// </summary>
        public static void Apply(IEnumerable<IFilterable> filterables, string text)
        {
            foreach (var filterable in filterables.Where(f => f.FilteringActive))
            {
                if (text.Length == 0)
                {
                    filterable.SetWhere(r => true);
                }
                else
                {
                    filterable.SetWhere(r => Matches(r, text));
                }
                var viewModel = filterable as ViewModel;
                if (viewModel != null && viewModel.Active && viewModel.Query != null)
                {
                    viewModel.Active = false;
                    viewModel.Active = true;
                }
            }
        }

        /// <summary>
        /// Whether a plain value of the record, or of a record it holds (the channel, transducer
        /// and others of a record view's row), contains the text.
        /// </summary>
        private static bool Matches(Record record, string text)
        {
            return Values(record)
                .Concat(RecordColumns.Parts(record.GetType())
                    .Select(p => p.GetValue(record) as Record)
                    .Where(r => r != null)
                    .SelectMany(Values))
                .Any(v => v != null && v.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static IEnumerable<object> Values(Record record)
        {
            return record.GetType().GetProperties()
                .Where(p => p.GetIndexParameters().Length == 0 && (p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive || p.PropertyType.IsEnum))
                .Select(p => p.GetValue(record));
        }
    }
}
