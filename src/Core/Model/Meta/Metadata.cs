using System.Collections.Generic;
using Normevex.Core.Domain;
using Normevex.Core.Model;

namespace Normevex.Core.Model.Meta
{
    /// <summary>
    /// The record types that describe templates rather than a configuration.
    /// </summary>
    public static class Metadata
    {
        public static List<Record> SupportedTemplateRecordTypes
        {
            get
            {
                return new List<Record>
                {
                    new Template(),
                    new ChannelType(),
                    new MeasurementType(),
                    new ModuleType(),
                    new RelationshipType(),
                    new Unit(),
                    new UnitSet(),
                };
            }
        }
    }
}
