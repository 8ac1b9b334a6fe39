/*
 * Lists one empty instance of each record type counted as template data, for code that needs the
 * set of those types.
 */
using System.Collections.Generic;
using Normevex.Core.Domain;
using Normevex.Core.Domain.CMS;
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
                // Every read builds a fresh list of fresh instances, so a caller that changes it
                // affects no one else.
                return new List<Record>
                {
                    new Template(),
                    new ChannelType(),
                    new MeasurementType(),
                    new ModuleType(),
                    new RelationshipType(),
                    new Unit(),
                    new UnitSet(),
                    new UnitLookup(),
                    new MeasurementGroup(),
                    new Measurement(),
                    new WindowSpan(),
                    new BandPass(),
                    new Speed(),
                    new RollingElementBearing(),
                    new NX(),
                    new TrackingFilter(),
                    new Waveform(),
                    new Channel(),
                    new Tag(),
                    new PhaseTrigger(),
                    new ProcessVariable(),
                    new RecipThrow(),
                    new RecipCylinder(),
                    new Position(),
                    new Contact(),
                    new Relationship(),
                    new Module(),
                    new Transducer(),
                    new TransducerType(),
                    new Relay(),
                    new AnalogOutput(),
                    new PlaceHolder(),
                    new SystemRecord(),
                    new HydroChannel(),
                };
            }
        }
    }
}
