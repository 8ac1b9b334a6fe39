using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Normevex.Core.Client.Helpers;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;

namespace Normevex.Core.Domain
{
    /// <summary>
    /// A channel as the channel screens show it: the channel with its module, its transducer,
    /// and its process variable and phase trigger where it has them. A view that does not allow
    /// partial rows leaves out channels whose module is not in the store.
    /// </summary>
    public class ChannelRecordView : RecordView
    {
        private Channel channel;
        private Module module;
        private Transducer transducer;
        private ProcessVariable processVariable;
        private PhaseTrigger phaseTrigger;
        private Record pair;

        /// <summary>
        /// Whether rows of channels without a module in the store are shown.
        /// </summary>
        public bool AllowPartial { get; set; }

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

        public Transducer Transducer
        {
            get { return transducer; }
            set { Set(ref transducer, value); }
        }

        public ProcessVariable ProcessVariable
        {
            get { return processVariable; }
            set { Set(ref processVariable, value); }
        }

        public PhaseTrigger PhaseTrigger
        {
            get { return phaseTrigger; }
            set { Set(ref phaseTrigger, value); }
        }

        /// <summary>
        /// The channel paired with this one (X and Y of a pair); cleared when a template is
        /// applied.
        /// </summary>
        public Record Pair
        {
            get { return pair; }
            set { Set(ref pair, value); }
        }

        /// <summary>
        /// The channel templates the channel may take: the channels of the templates (the Post
        /// store) of the same kind.
        /// </summary>
        [IgnoreDataMember]
        public List<Channel> AvailableChannelTemplates
        {
            get
            {
                IStore templates;
                if (Channel == null || !All.AllStores.TryGetValue(Stores.Post, out templates))
                {
                    return new List<Channel>();
                }
                return templates.All(new Channel()).Where(c => c.TypeId == Channel.TypeId).ToList();
            }
        }

        /// <summary>
        /// The transducer templates the channel's transducer may take: the transducers of the
        /// templates (the Post store).
        /// </summary>
        [IgnoreDataMember]
        public List<Transducer> AvailableTransducerTemplates
        {
            get
            {
                IStore templates;
                if (Transducer == null || !All.AllStores.TryGetValue(Stores.Post, out templates))
                {
                    return new List<Transducer>();
                }
                return templates.All(new Transducer()).ToList();
            }
        }

        public override IEnumerable<RecordView> Build(IStore store)
        {
            var modules = store.All(new Module()).ToDictionary(m => m.Id);
            var transducers = store.All(new Transducer()).ToLookup(t => t.ChannelId);
            var processVariables = store.All(new ProcessVariable()).ToLookup(p => p.ChannelId);
            var phaseTriggers = store.All(new PhaseTrigger()).ToLookup(p => p.ChannelId);
            var tags = store.All(new Tag()).ToLookup(t => t.SourceId);
            var views = new List<RecordView>();
            foreach (var channel in store.All(new Channel()))
            {
                Module module;
                modules.TryGetValue(channel.ModuleId, out module);
                if (module == null && !AllowPartial)
                {
                    continue;
                }
                views.Add(new ChannelRecordView
                {
                    Id = channel.Id,
                    TemplateId = channel.TemplateId,
                    Store = store,
                    UseActiveRecord = true,
                    AllowPartial = AllowPartial,
                    Channel = channel,
                    Module = module,
                    Transducer = transducers[channel.Id].FirstOrDefault(),
                    ProcessVariable = processVariables[channel.Id].FirstOrDefault(),
                    PhaseTrigger = phaseTriggers[channel.Id].FirstOrDefault(),
                    Train = tags[channel.Id].FirstOrDefault(t => t.TagType == TagType.Train),
                    Case = tags[channel.Id].FirstOrDefault(t => t.TagType == TagType.Case)
                });
            }
            return views;
        }

        private Tag train;
        private Tag @case;

        /// <summary>
        /// The tag that names the machine train the channel measures (its SourceId is the
        /// channel's Id).
        /// </summary>
        public Tag Train
        {
            get { return train; }
            set { Set(ref train, value); }
        }

        /// <summary>
        /// The tag that names the case the channel measures (its SourceId is the channel's Id).
        /// </summary>
        public Tag Case
        {
            get { return @case; }
            set { Set(ref @case, value); }
        }
    }
}
