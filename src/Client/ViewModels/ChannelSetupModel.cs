/*
 * Edits channel rows, each a ChannelRecordView holding a channel, its transducer and its process
 * variable, and keeps them consistent as records change. Change handlers registered per record
 * type react to template, barrier and unit changes. A template change replaces the record's branch
 * from the template store and refreshes the affected rows. A barrier change recomputes the
 * transducer's scale and OK limits from its template, and unit or process variable changes refresh
 * the process variable from the transducer.
 */
using Normevex.Core.Client;
using Normevex.Core.Domain;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Records = System.Collections.Generic.IEnumerable<Normevex.Core.Model.Record>;

namespace Normevex.Client.ViewModels
{
    public class ChannelSetupModel : ViewModel<ChannelRecordView>
    {
        private IStore templateStore;

        public ChannelSetupModel(string name, IStore store, IStore templateStore, IValidationEngine engine, Func<ChannelRecordView, bool> where, bool allowPartial = false) : this(name, new ChannelRecordView { AllowPartial = allowPartial }, store, templateStore, engine, where)
        {
            // A view that allows partial records ignores channel template changes; the second
            // constructor alone keeps the field's default of true.
            allow_channel_template_changes = !allowPartial;
        }

        bool allow_channel_template_changes = true;

        public ChannelSetupModel(string name, ChannelRecordView view, IStore store, IStore templateStore, IValidationEngine engine, Func<ChannelRecordView, bool> where) : base(name, view, store, false, engine, where)
        {
            this.templateStore = templateStore;
            EnableDeletes = true;

            RegisterChangeHandler(typeof(Transducer), UpdateTransducerOnTemplateIdChange);
            RegisterChangeHandler(typeof(Channel), UpdateChannelOnChannelTemplateIdChange);
            RegisterChangeHandler(typeof(ProcessVariable), UpdateProcessVariableOnChange);
        }

        private bool UpdateProcessVariableOnChange(Record record, PropertyChangedEventArgs args)
        {
            var process_variable = record as ProcessVariable;
            // Finds the row whose process variable has the changed record's Id, skipping rows that
            // have no process variable.
            var item = this.Items.FirstOrDefault(r => (r as ChannelRecordView).ProcessVariable != null && (r as ChannelRecordView).ProcessVariable.Id == process_variable.Id) as ChannelRecordView;

            if (item.IsNotNull())
            {
                process_variable.Update(item.Transducer);
            }

            return false;
        }

        /// <summary>
        /// This should only ever update the Channel Template field since that needs to be saved in Machine Setup across Save / Takes.
        /// </summary>
        private bool UpdateChannelOnChannelTemplateIdChange(Record record, PropertyChangedEventArgs args)
        {
            if (!this.allow_channel_template_changes)
            {
                return false;
            }

            // Only TemplateId changes are handled; any other channel property returns false.
            if (args.PropertyName != "TemplateId")
                return false;

            var channel = (Channel)record;
            var item = Items.OfType<ChannelRecordView>().FirstOrDefault(c => c.Channel.Id == channel.Id);

            // The lambda replaces the channel's branch from templateStore, and
            // UpdateRowsFromTemplate then copies the matching result onto every row of that
            // channel.
            if (item != null)
                UpdateRowsFromTemplate(item, () => channel.Store.ReplaceBranchFromTemplate(channel.TemplateId, channel, templateStore, false));

            return true;
        }

        public void UpdateRowsFromTemplate<TTemplate>(TTemplate record, Func<Records> func) where TTemplate : Record, new()
        {
            // The work runs inside a store transaction and a busy indicator, and Wait blocks until
            // it finishes, so the rows are updated before this method returns.
            store.BeginTransaction(s => UI.Busy(() =>
            {
                // Only the first returned record of the template type is used; when there is none,
                // no row matches and only the ChannelTypeChanged command is raised.
                var view = func().OfType<TTemplate>().FirstOrDefault();

                // Rows whose transducer belongs to the template's channel are copied to a list
                // first, so the loop works on a fixed set.
                foreach (var item in Items.Where(r => view != null && ((ChannelRecordView)r).Transducer.ChannelId == view.Id).ToList())
                {
                    // Pair is cleared and AvailableChannelTemplates is notified before and after
                    // the property copy, so bound template lists refresh around the change.
                    NotifyOnlyChange(item, () =>
                    {
                        (item as ChannelRecordView).Pair = null;
                        item.Notify("AvailableChannelTemplates");
                        item.UpdateProperties(view);
                        item.Notify("AvailableChannelTemplates");
                    });
                }

                UI.BeginUpdate(() => UI.RaiseCommandHandlers(NormevexCommands.ChannelTypeChanged), System.Windows.Threading.DispatcherPriority.Normal);
            }, true).Wait());
        }

        private bool UpdateTransducerOnTemplateIdChange(Record record, PropertyChangedEventArgs args)
        {
            var transducer = record as Transducer;

            if (args.PropertyName == "TemplateId")
            {
                var item = Items.FirstOrDefault(r => (r as ChannelRecordView).Transducer.Id == transducer.Id) as ChannelRecordView;

                if (item.IsNotNull())
                {
                    // Rebuilds the transducer's branch from its new template through the base
                    // AddFromTemplate.
                    base.AddFromTemplate(item, () => { store.ReplaceBranchFromTemplate(transducer.TemplateId, transducer, templateStore); });
                }
                return true;
            }

            if (args.PropertyName == "HasBarrier")
            {
                // The template is fetched off the UI thread; the new values are then set on the UI
                // thread and saved with store.Update.
                var task = Task.Factory.StartService(() => templateStore.Single<Transducer>(transducer.TemplateId));
                task.UIUpdate(template =>
                {
                    var type = transducer.Meta as TransducerType;

                    if (transducer.HasBarrier)
                    {
                        NotifyOnlyChange(transducer, () =>
                        {
                            // With a barrier, the scale factor drops by its shift fraction and
                            // each OK limit moves up by its absolute value times a shift: scale
                            // 100 with shift 0.1 gives 90, a limit of 10 with shift 0.2 gives 12,
                            // and -10 with 0.2 gives -8.
                            transducer.ScaleFactor = template.ScaleFactor - (template.ScaleFactor * type.BarrierScaleFactorShift);
                            transducer.MaximumOK = template.MaximumOK + (Math.Abs(template.MaximumOK) * type.BarrierLowerOKShift);
                            transducer.MinimumOK = template.MinimumOK + (Math.Abs(template.MinimumOK) * type.BarrierUpperOKShift);
                        });
                    }
                    else
                    {
                        NotifyOnlyChange(transducer, () =>
                        {
                            // Without a barrier, the template values are restored unchanged.
                            transducer.ScaleFactor = template.ScaleFactor;
                            transducer.MaximumOK = template.MaximumOK;
                            transducer.MinimumOK = template.MinimumOK;
                        });
                    }

                    store.Update(transducer);
                });

                return true;
            }

            if (args.PropertyName == "UnitId")
            {
                var item = Items.FirstOrDefault(r => (r as ChannelRecordView).Transducer.Id == transducer.Id) as ChannelRecordView;

                // A unit change on the transducer is passed to the row's process variable, if the
                // row has one.
                if (item.IsNotNull() && item.ProcessVariable.IsNotNull())
                {
                    item.ProcessVariable.Update(item.Transducer);
                }
                return false;
            }

            return false;
        }

        private static Guid defaultChannel = new System.Guid("c30cb8df-ac93-4380-a06e-5d097ab14697");
    }
}
