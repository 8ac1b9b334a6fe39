// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Northwoods.GoXam.Model;

    /// <summary>
    /// A control that shows a <see cref="DiagramModel"/>. Nothing is drawn here: the diagram keeps
    /// its model, its selection and its settings, deletes the selection on the Delete key and
    /// passes drops on to its dragging tool.
    /// </summary>
    public class Diagram : Control
    {
        private DiagramModel model;
        private List<Part> lastSelection = new List<Part>();

        public Diagram()
        {
            this.AllowCopy = true;
            this.AllowClipboard = true;
            this.AllowDelete = true;
            this.CommandHandler = new CommandHandler();
            this.DraggingTool = new DraggingTool();
            this.Panel = new DiagramPanel();
            this.SelectedParts = new ObservableCollection<Part>();
            this.SelectedParts.CollectionChanged += this.SelectedParts_CollectionChanged;
        }

        /// <summary>
        /// Raised when the user deletes the selection, before anything is removed. Setting Handled
        /// leaves the selection in the model.
        /// </summary>
        public event EventHandler<DiagramEventArgs> SelectionDeleting;

        /// <summary>
        /// Raised when something dragged from outside is dropped on the diagram and neither the
        /// dragging tool nor the diagram's class handling took the drop.
        /// </summary>
        public event EventHandler<DiagramEventArgs> ExternalObjectsDropped;

        /// <summary>
        /// Raised when <see cref="SelectedParts"/> changes. The sender is the diagram.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// The model shown. Replacing it clears the selection.
        /// </summary>
        public DiagramModel Model
        {
            get
            {
                return this.model;
            }
            set
            {
                if (this.model == value)
                {
                    return;
                }
                if (this.model != null)
                {
                    this.model.Changed -= this.Model_Changed;
                }
                this.model = value;
                if (this.model != null)
                {
                    this.model.Changed += this.Model_Changed;
                }
                this.SelectedParts.Clear();
            }
        }

        /// <summary>
        /// Whether the user may copy parts. True by default.
        /// </summary>
        public bool AllowCopy { get; set; }

        /// <summary>
        /// Whether the user may use the clipboard. True by default.
        /// </summary>
        public bool AllowClipboard { get; set; }

        /// <summary>
        /// Whether the user may delete the selection; the model must also be Modifiable. True by
        /// default.
        /// </summary>
        public bool AllowDelete { get; set; }

        public CommandHandler CommandHandler { get; set; }

        /// <summary>
        /// How each node is shown: a template over the node's data (its Data), whose elements
        /// carry the Node attached properties.
        /// </summary>
        public DataTemplate NodeTemplate { get; set; }

        public DraggingTool DraggingTool { get; private set; }

        public DiagramPanel Panel { get; private set; }

        /// <summary>
        /// The selected parts, in the order they were selected. Adding or removing parts changes
        /// the selection and raises SelectionChanged.
        /// </summary>
        public ObservableCollection<Part> SelectedParts { get; private set; }

        /// <summary>
        /// The first selected node, or null.
        /// </summary>
        public Node SelectedNode
        {
            get
            {
                return this.SelectedParts.OfType<Node>().FirstOrDefault();
            }
        }

        /// <summary>
        /// The first selected link, or null.
        /// </summary>
        public Link SelectedLink
        {
            get
            {
                return this.SelectedParts.OfType<Link>().FirstOrDefault();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.Key == Key.Delete)
            {
                e.Handled = this.DeleteSelection();
            }
        }

        protected override void OnPreviewDrop(DragEventArgs e)
        {
            base.OnPreviewDrop(e);
            this.DraggingTool.RaisePreviewDrop(this, e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            this.DraggingTool.RaiseDrop(this, e);
            // No part is ever dragged inside this diagram, so whatever is dropped came from
            // outside.
            if (!e.Handled)
            {
                var handler = this.ExternalObjectsDropped;
                if (handler != null)
                {
                    handler(this, new DiagramEventArgs());
                }
            }
        }

        /// <summary>
        /// Raises SelectionDeleting and, unless it is handled, takes the selected parts' data out
        /// of the model. Returns whether the key was used.
        /// </summary>
        private bool DeleteSelection()
        {
            if (!this.AllowDelete || this.model == null || !this.model.Modifiable || this.SelectedParts.Count == 0)
            {
                return false;
            }
            var args = new DiagramEventArgs();
            var handler = this.SelectionDeleting;
            if (handler != null)
            {
                handler(this, args);
            }
            if (!args.Handled)
            {
                foreach (var part in this.SelectedParts.ToList())
                {
                    this.model.RemovePartData(part.Data);
                }
                this.SelectedParts.Clear();
            }
            return true;
        }

        /// <summary>
        /// Parts whose data left the model leave the selection; when a source collection is
        /// replaced, all parts of that kind do.
        /// </summary>
        private void Model_Changed(object sender, ModelChangedEventArgs e)
        {
            IEnumerable<Part> dropped;
            switch (e.Change)
            {
                case ModelChange.RemovedNode:
                case ModelChange.RemovedLink:
                    dropped = this.SelectedParts.Where(p => p.Data == e.Data);
                    break;
                case ModelChange.ChangedNodesSource:
                    dropped = this.SelectedParts.OfType<Node>();
                    break;
                case ModelChange.ChangedLinksSource:
                    dropped = this.SelectedParts.OfType<Link>();
                    break;
                default:
                    return;
            }
            foreach (var part in dropped.ToList())
            {
                this.SelectedParts.Remove(part);
            }
        }

        private void SelectedParts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var selection = this.SelectedParts.ToList();
            var removed = this.lastSelection.Except(selection).ToList();
            var added = selection.Except(this.lastSelection).ToList();
            this.lastSelection = selection;
            if (removed.Count == 0 && added.Count == 0)
            {
                return;
            }
            var handler = this.SelectionChanged;
            if (handler != null)
            {
                handler(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added));
            }
        }
    }
}
