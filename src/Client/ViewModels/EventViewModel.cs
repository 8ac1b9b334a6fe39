/*
 * Lists events page by page from the events store, using asynchronous queries. Count follows a
 * cache entry named by countCacheId: it is read at construction and then updated by cache change
 * events. New records are inserted only while the first page is shown.
 */
using Normevex.Core.Cache;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using System;
using Records = System.Collections.Generic.IEnumerable<Normevex.Core.Model.Record>;


namespace Normevex.Client.ViewModels
{
    using Normevex.Core.Client;
    using Normevex.Core.Domain;
    using Normevex.Core.Model;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class EventViewModel : ViewModel<EventView>
    {
        private readonly string countCacheId;

        public ICommand PageUp { get; set; }
        public ICommand PageDown { get; set; }
        public ICommand ViewToggleButton { get; set; }

        public EventViewModel(string countCacheId, IFactory<ICacheService> cacheService, ICacheServiceEvents cacheEvents, IStore eventsStore, string viewModelName, Func<EventView, bool> where, bool showBusyOnLoad = true) : base(viewModelName, eventsStore, showBusyOnLoad, where: where)
        {
            UseAsyncQuery = true;
            this.countCacheId = countCacheId;
            cacheEvents.CacheChangedEvent += this.OnCacheChanged;

            // A missing cache entry leaves Count at its default; a present one must be an int,
            // because it is cast directly.
            var count = cacheService.Get().Get(countCacheId);
            if (count.IsNotNull())
            {
                Count = (int)count;
            }

            // The page commands do nothing, and the view toggle can never execute, so buttons
            // bound to it stay disabled.
            PageUp = new DelegateCommand<string>(s => true, s => { });
            PageDown = new DelegateCommand<string>(s => true, s => { });
            ViewToggleButton = new DelegateCommand<string>(s => false, s => { });
        }

        protected override List<Record> QueryData()
        {
            var queryItems = base.QueryData();

            // When the query returns more than a page, the last PageSize records are held back and
            // added two seconds later through the base OnAdded, whatever page is shown then.
            // Example: 70 items with page size 50 show 20 now and 50 later.
            if (queryItems.Count > this.PageSize)
            {
                Task.Factory.StartAction(() =>
                {
                    System.Threading.Thread.Sleep(2000);
                    base.OnAdded(queryItems.Skip(queryItems.Count - this.PageSize));
                });

                return queryItems.Take(queryItems.Count - this.PageSize).ToList();
            }

            return queryItems;
        }

        private void OnCacheChanged(string id, object value)
        {
            if (id == this.countCacheId)
            {
                // Only changes to this view model's own cache id update Count, and the value is
                // cast straight to int.
                this.Count = (int)value;
            }
        }

        protected override void OnAdded(Records added)
        {
            // Records added while a later page is shown are dropped here rather than inserted into
            // that page.
            if (this.CurrentPage == 0)
            {
                base.OnAdded(added);
            }
        }
    }
}
