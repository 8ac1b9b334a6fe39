/*
 * Builds one view per measurement by joining it, through lookups built once per call, to its
 * channel, its channel's module, and its setpoints, waveform and vector. Keyed lookups make a
 * missing match a null property instead of an error. The only case that drops a measurement is a
 * channel that is not in the store.
 */
using System.Collections.Generic;
using System.Linq;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A measurement as the measurement screens show it: the measurement with its channel and
    /// module, its Alert and Danger setpoints, and its waveform and vector where it has them.
    /// Measurements whose channel is not in the store are left out.
    /// </summary>
    public class MeasurementRecordView : RecordView
    {
        private Measurement measurement;
        private Channel channel;
        private Module module;
        private SetPoint alert;
        private SetPoint danger;
        private Waveform waveform;
        private NX nx;

        public Measurement Measurement
        {
            get { return measurement; }
            set { Set(ref measurement, value); }
        }

        public Channel Channel
        {
            get { return channel; }
            set { Set(ref channel, value); }
        }

        public Module Module
        {
            get { return module; }
            set { Set(ref module, value); }
        }

        public SetPoint Alert
        {
            get { return alert; }
            set { Set(ref alert, value); }
        }

        public SetPoint Danger
        {
            get { return danger; }
            set { Set(ref danger, value); }
        }

        public Waveform Waveform
        {
            get { return waveform; }
            set { Set(ref waveform, value); }
        }

        public NX NX
        {
            get { return nx; }
            set { Set(ref nx, value); }
        }

        public override IEnumerable<RecordView> Build(IStore store)
        {
            // Channels and modules go into dictionaries, where a duplicate Id throws; setpoints,
            // waveforms and vectors go into lookups, which allow many entries per measurement.
            var channels = store.All(new Channel()).ToDictionary(c => c.Id);
            var modules = store.All(new Module()).ToDictionary(m => m.Id);
            var setPoints = store.All(new SetPoint()).ToLookup(s => s.MeasurementId);
            var waveforms = store.All(new Waveform()).ToLookup(w => w.MeasurementId);
            var vectors = store.All(new NX()).ToLookup(n => n.MeasurementId);
            var views = new List<RecordView>();
            foreach (var measurement in store.All(new Measurement()))
            {
                Channel channel;
                if (!channels.TryGetValue(measurement.ChannelId, out channel))
                {
                    // A measurement whose channel is not in the store gets no view at all.
                    continue;
                }
                Module module;
                // The module is reached through the channel's ModuleId, and a missing module
                // leaves Module null.
                modules.TryGetValue(channel.ModuleId, out module);
                views.Add(new MeasurementRecordView
                {
                    Id = measurement.Id,
                    TemplateId = measurement.TemplateId,
                    Store = store,
                    UseActiveRecord = true,
                    Measurement = measurement,
                    Channel = channel,
                    Module = module,
                    Alert = setPoints[measurement.Id].FirstOrDefault(s => s.Severity == Severity.Alert),
                    Danger = setPoints[measurement.Id].FirstOrDefault(s => s.Severity == Severity.Danger),
                    Waveform = waveforms[measurement.Id].FirstOrDefault(),
                    NX = vectors[measurement.Id].FirstOrDefault()
                });
            }
            return views;
        }
    }
}
