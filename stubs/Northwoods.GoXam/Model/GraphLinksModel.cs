// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;

    /// <summary>
    /// A graph of node data joined by link data. The model holds the node data of its NodesSource
    /// and those given to <see cref="DoNodeAdded"/>, and the same for links. When a source
    /// collection raises CollectionChanged, the model follows its adds and removes.
    /// </summary>
    public class GraphLinksModel<TNodeData, TNodeKey, TPort, TLinkData> : DiagramModel
        where TNodeData : GraphLinksModelNodeData<TNodeKey>
        where TLinkData : GraphLinksModelLinkData<TNodeKey, TPort>
    {
        private readonly List<TNodeData> nodes = new List<TNodeData>();
        private readonly List<TLinkData> links = new List<TLinkData>();
        private IEnumerable nodesSource;
        private IEnumerable linksSource;

        /// <summary>
        /// Which cycles <see cref="DoLinkAdded"/> lets a new link close. All by default.
        /// </summary>
        public ValidCycle ValidCycle { get; set; }

        /// <summary>
        /// The node data collection. Setting it replaces the model's nodes with its items.
        /// </summary>
        public IEnumerable NodesSource
        {
            get
            {
                return this.nodesSource;
            }
            set
            {
                var old_value = this.nodesSource;
                var old_notifier = old_value as INotifyCollectionChanged;
                if (old_notifier != null)
                {
                    old_notifier.CollectionChanged -= this.NodesSource_CollectionChanged;
                }
                this.nodesSource = value;
                this.nodes.Clear();
                if (value != null)
                {
                    this.nodes.AddRange(value.OfType<TNodeData>().Distinct());
                }
                var notifier = value as INotifyCollectionChanged;
                if (notifier != null)
                {
                    notifier.CollectionChanged += this.NodesSource_CollectionChanged;
                }
                this.RaiseChanged(new ModelChangedEventArgs(ModelChange.ChangedNodesSource, "NodesSource", null, old_value, value));
            }
        }

        /// <summary>
        /// The link data collection. Setting it replaces the model's links with its items, as they
        /// are, without checking cycles.
        /// </summary>
        public IEnumerable LinksSource
        {
            get
            {
                return this.linksSource;
            }
            set
            {
                var old_value = this.linksSource;
                var old_notifier = old_value as INotifyCollectionChanged;
                if (old_notifier != null)
                {
                    old_notifier.CollectionChanged -= this.LinksSource_CollectionChanged;
                }
                this.linksSource = value;
                this.links.Clear();
                if (value != null)
                {
                    this.links.AddRange(value.OfType<TLinkData>().Distinct());
                }
                var notifier = value as INotifyCollectionChanged;
                if (notifier != null)
                {
                    notifier.CollectionChanged += this.LinksSource_CollectionChanged;
                }
                this.RaiseChanged(new ModelChangedEventArgs(ModelChange.ChangedLinksSource, "LinksSource", null, old_value, value));
            }
        }

        /// <summary>
        /// The model's node whose Key is the given key, or null. Keys are read at the time of the
        /// call, so a node whose Key was changed is found by its new key.
        /// </summary>
        public TNodeData FindNodeByKey(TNodeKey key)
        {
            var comparer = EqualityComparer<TNodeKey>.Default;
            return this.nodes.FirstOrDefault(n => comparer.Equals(n.Key, key));
        }

        /// <summary>
        /// Makes the node data part of the model and raises Changed. It leaves NodesSource as it
        /// is. A null or already present node is ignored.
        /// </summary>
        public void DoNodeAdded(TNodeData nodeData)
        {
            if (nodeData == null || this.nodes.Contains(nodeData))
            {
                return;
            }
            this.nodes.Add(nodeData);
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.AddedNode, null, nodeData, null, nodeData));
        }

        /// <summary>
        /// Takes the node data out of the model and raises Changed. It leaves NodesSource and the
        /// node's links as they are. A null or absent node is ignored.
        /// </summary>
        public void DoNodeRemoved(TNodeData nodeData)
        {
            if (nodeData == null || !this.nodes.Remove(nodeData))
            {
                return;
            }
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.RemovedNode, null, nodeData, nodeData, null));
        }

        /// <summary>
        /// Makes the link data part of the model and raises Changed. It leaves LinksSource as it
        /// is. A null or already present link is ignored, and so is one that would close a cycle
        /// that <see cref="ValidCycle"/> forbids.
        /// </summary>
        public void DoLinkAdded(TLinkData linkData)
        {
            if (linkData == null || this.links.Contains(linkData))
            {
                return;
            }
            if (this.ValidCycle == ValidCycle.NotDirected && this.ClosesDirectedCycle(linkData))
            {
                return;
            }
            this.links.Add(linkData);
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.AddedLink, null, linkData, null, linkData));
        }

        /// <summary>
        /// Takes the link data out of the model and raises Changed. It leaves LinksSource as it is.
        /// A null or absent link is ignored.
        /// </summary>
        public void DoLinkRemoved(TLinkData linkData)
        {
            if (linkData == null || !this.links.Remove(linkData))
            {
                return;
            }
            this.RaiseChanged(new ModelChangedEventArgs(ModelChange.RemovedLink, null, linkData, linkData, null));
        }

        internal override void RemovePartData(object data)
        {
            var node_data = data as TNodeData;
            if (node_data != null)
            {
                // Removing it from an observable source reaches DoNodeRemoved through the
                // source's CollectionChanged; the direct call covers the other cases.
                RemoveFromSource(this.nodesSource, node_data);
                this.DoNodeRemoved(node_data);
            }
            var link_data = data as TLinkData;
            if (link_data != null)
            {
                RemoveFromSource(this.linksSource, link_data);
                this.DoLinkRemoved(link_data);
            }
        }

        private static void RemoveFromSource(IEnumerable source, object data)
        {
            var list = source as IList;
            if (list != null && !list.IsReadOnly && !list.IsFixedSize && list.Contains(data))
            {
                list.Remove(data);
            }
        }

        /// <summary>
        /// True when the model's links already lead from the link's To node back to its From node,
        /// or the link joins a node to itself.
        /// </summary>
        private bool ClosesDirectedCycle(TLinkData linkData)
        {
            var comparer = EqualityComparer<TNodeKey>.Default;
            var visited = new List<TNodeKey>();
            var pending = new Stack<TNodeKey>();
            pending.Push(linkData.To);
            while (pending.Count > 0)
            {
                var key = pending.Pop();
                if (comparer.Equals(key, linkData.From))
                {
                    return true;
                }
                if (visited.Any(k => comparer.Equals(k, key)))
                {
                    continue;
                }
                visited.Add(key);
                foreach (var link in this.links)
                {
                    if (comparer.Equals(link.From, key))
                    {
                        pending.Push(link.To);
                    }
                }
            }
            return false;
        }

        private void NodesSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        foreach (var node_data in e.OldItems.OfType<TNodeData>())
                        {
                            this.DoNodeRemoved(node_data);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (var node_data in e.NewItems.OfType<TNodeData>())
                        {
                            this.DoNodeAdded(node_data);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // The source no longer says what changed, so the model is brought back in
                    // line with its items.
                    var items = this.nodesSource.OfType<TNodeData>().ToList();
                    foreach (var node_data in this.nodes.Except(items).ToList())
                    {
                        this.DoNodeRemoved(node_data);
                    }
                    foreach (var node_data in items)
                    {
                        this.DoNodeAdded(node_data);
                    }
                    break;
            }
        }

        private void LinksSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        foreach (var link_data in e.OldItems.OfType<TLinkData>())
                        {
                            this.DoLinkRemoved(link_data);
                        }
                    }
                    if (e.NewItems != null)
                    {
                        foreach (var link_data in e.NewItems.OfType<TLinkData>())
                        {
                            this.DoLinkAdded(link_data);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    var items = this.linksSource.OfType<TLinkData>().ToList();
                    foreach (var link_data in this.links.Except(items).ToList())
                    {
                        this.DoLinkRemoved(link_data);
                    }
                    foreach (var link_data in items)
                    {
                        this.DoLinkAdded(link_data);
                    }
                    break;
            }
        }
    }
}
