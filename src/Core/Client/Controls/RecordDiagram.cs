/*
 * Shows a collection of Record objects as a GoXam graph and keeps the two in step. Records that
 * are not relationships become node data keyed by record id. Relationship records become link data
 * whose From and To mirror the parent and child ids. Setting ItemsSource builds a new model; after
 * that, changes to ItemsSource are pushed into the model, and nodes or links added to the model
 * are pushed back into ItemsSource, with id checks stopping that round trip from duplicating
 * items. Deleting a selection removes records from ItemsSource, which then removes the parts, and
 * a command handler clones and re-ids records for copy and paste.
 */
using Normevex.Core.Domain;
using Normevex.Core.Domain.DataRecords;
using Normevex.Core.Extensions;
using Normevex.Core.Interfaces;
using Normevex.Core.Model;
using Northwoods.GoXam;
using Northwoods.GoXam.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Normevex.Core.Client.Controls
{
  /// <summary>
  /// Node data that wraps one Record; its Key is the record id, so model lookups such as
  /// FindNodeByKey work from a record id.
  /// </summary>
  public class NodeRecord : GraphLinksModelNodeData<Guid>
  {
    /// <summary>
    /// Read by the Record setter, so it must be assigned before Record in the constructor or the
    /// first Data load is skipped.
    /// </summary>
    private bool use_data = false;
    private Record record;

    /// <summary>
    /// The change notice carries the old and new record; when use_data is on, each new record also
    /// reloads Data from the active display config by its id.
    /// </summary>
    public Record Record { get => this.record; set { var old_value = this.record; this.record = value; this.RaisePropertyChanged("Record", old_value, this.record);
          if (this.use_data)
            this.Data = ActiveDisplayConfig.StaticActive.GetData(this.record.Id);
        } }

    public Data Data { get; set; }

    /// <summary>
    /// Category is what GoXam uses to pick a node template, so a record viewer shows every record
    /// with the one "Record" template, while otherwise the record's ToString text picks it.
    /// </summary>
    public NodeRecord(Record record, bool is_record_viewer = false, bool use_data = false)
    {
      this.use_data = use_data;
      this.Record = record;
      this.Key = record.Id;
      if (!is_record_viewer)
        this.Category = record.ToString();
      else
        this.Category = "Record";
    }
  }

  /// <summary>
  /// Link data for one Relationship, where From is the parent id and To is the child id.
  /// </summary>
  public class LinkData : GraphLinksModelLinkData<Guid, string>
  {
    private Relationship relationship;

    public LinkData()
    {
    }

    /// <summary>
    /// Runs on any property change of this link and copies From and To onto the relationship, so
    /// redrawing a link in the diagram also re-points its parent and child.
    /// </summary>
    private void LinkPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      this.Relationship.ParentId = this.From;
      this.Relationship.ChildId = this.To;
    }

    /// <summary>
    /// A link drawn in the diagram has no relationship until this getter is first read; it then
    /// creates a HasChild relationship from the current ends and starts mirroring them.
    /// </summary>
    public Relationship Relationship
    {
      get
      {
        if (this.relationship.IsNull())
        {
          this.relationship = new Relationship
          {
            Id = Guid.NewGuid(),
            ParentId = this.From,
            ChildId = this.To,
            RelationshipType = RelationshipTypes.HasChild,
          };
          PropertyChanged += LinkPropertyChanged;
        }

        return this.relationship;
      }
      // Assigning a relationship moves the link's ends to its parent and child and always attaches
      // the child end to the port named "In".
      set
      {
        this.relationship = value;
        this.From = this.relationship.ParentId;
        this.To = this.relationship.ChildId;
        this.ToPort = "In";
        PropertyChanged += LinkPropertyChanged;
      }
    }
  }

  public static class Extensions
  {
    /// <summary>
    /// Relationships are left out because they become links; the rest are sorted by Category in
    /// descending string order, so nodes sharing a template sit together in the model's list.
    /// </summary>
    public static ObservableCollection<NodeRecord> ToNode(this IEnumerable<Record> records, bool is_record_viewer = false, bool use_data = false)
    {
      var list = records.Where(r => !(r is Relationship)).Select(r => new NodeRecord(r, is_record_viewer, use_data)).OrderByDescending(n => n.Category).ToList();
      return new ObservableCollection<NodeRecord>(list);
    }

    /// <summary>
    /// Only Relationship records become links; every other record is skipped here and is turned
    /// into a node by ToNode.
    /// </summary>
    public static ObservableCollection<LinkData> ToLink(this IEnumerable<Record> records)
    {
      var return_value = new ObservableCollection<LinkData>();
      records.Each(r =>
      {
        if (r is Relationship)
          return_value.Add(new LinkData { Relationship = r as Relationship });
      });
      return return_value;
    }
  }

  public class RecordDiagram : Diagram
  {
    public static readonly DependencyProperty ItemsSourceProperty =
      DependencyProperty.Register("ItemsSource", typeof(ObservableCollection<Record>), typeof(RecordDiagram), new UIPropertyMetadata(null, OnItemsSourceChanged));

    public static readonly DependencyProperty IsRecordViewerProperty =
      DependencyProperty.Register("IsRecordViewer", typeof(bool), typeof(RecordDiagram), new UIPropertyMetadata(false));

    public static readonly DependencyProperty UseDataProperty =
      DependencyProperty.Register("UseData", typeof(bool), typeof(RecordDiagram), new UIPropertyMetadata(false));

    public static readonly DependencyProperty SelectedRecordProperty =
      DependencyProperty.Register("SelectedRecord", typeof(Record), typeof(RecordDiagram), new UIPropertyMetadata(null));

    /// <summary>
    /// Rebuilds the whole model from the new collection: nodes and links are made from its records,
    /// and their collections and ItemsSource are watched so each side can push changes to the
    /// other.
    /// </summary>
    private static void OnItemsSourceChanged(object source, DependencyPropertyChangedEventArgs e)
    {
      {
        var diagram = source as RecordDiagram;
        // The collection that was replaced no longer drives the diagram.
        if (e.OldValue.IsNotNull())
          (e.OldValue as ObservableCollection<Record>).CollectionChanged -= new NotifyCollectionChangedEventHandler(diagram.ItemsSource_CollectionChanged);
        if (diagram.ItemsSource.IsNotNull())
        {
          diagram.GraphModel = new GraphLinksModel<NodeRecord, Guid, string, LinkData>();
          diagram.Model = diagram.GraphModel;
          // With NotDirected, the model treats a new link as invalid if it would close a cycle,
          // even when link directions are ignored.
          diagram.GraphModel.ValidCycle = ValidCycle.NotDirected;
          diagram.Model.Modifiable = true;
          // Changes made through GraphModel are not recorded for undo, and copy and clipboard use
          // are turned off here.
          var nodes = diagram.ItemsSource.ToNode(diagram.IsRecordViewer, diagram.UseData);
          diagram.GraphModel.NodesSource = nodes;
          nodes.CollectionChanged += new NotifyCollectionChangedEventHandler(diagram.nodes_CollectionChanged);
          var links = diagram.ItemsSource.ToLink();
          diagram.GraphModel.LinksSource = links;
          links.CollectionChanged += new NotifyCollectionChangedEventHandler(diagram.links_CollectionChanged);
          diagram.AllowCopy = false;
          diagram.AllowClipboard = false;
          diagram.ItemsSource.CollectionChanged += new NotifyCollectionChangedEventHandler(diagram.ItemsSource_CollectionChanged);
          // Each diagram handler is taken off before it is added, so a later ItemsSource does not
          // add it twice.
          diagram.SelectionDeleting -= new EventHandler<DiagramEventArgs>(diagram.diagram_SelectionDeleted);
          diagram.SelectionDeleting += new EventHandler<DiagramEventArgs>(diagram.diagram_SelectionDeleted);
          diagram.AllowDelete = true;
          diagram.GraphModel.HasUndoManager = false;
          diagram.GraphModel.Changed += new EventHandler<ModelChangedEventArgs>(GraphModel_Changed);
          diagram.CommandHandler = new RecordCommandHandler();
          diagram.DraggingTool.PreviewDrop -= new DragEventHandler(DraggingTool_PreviewDrop);
          diagram.DraggingTool.PreviewDrop += new DragEventHandler(DraggingTool_PreviewDrop);
          diagram.DraggingTool.Drop -= new DragEventHandler(DraggingTool_PreviewDrop);
          diagram.DraggingTool.Drop += new DragEventHandler(DraggingTool_PreviewDrop);
          diagram.AllowDrop = true;
          diagram.DraggingTool.AllowDrop = true;

          diagram.Drop -= new DragEventHandler(diagram_Drop);
          diagram.Drop += new DragEventHandler(diagram_Drop);
          diagram.PreviewDrop -= new DragEventHandler(diagram_PreviewDrop);
          diagram.PreviewDrop += new DragEventHandler(diagram_PreviewDrop);
          diagram.DragLeave -= new DragEventHandler(diagram_DragLeave);
          diagram.DragLeave += new DragEventHandler(diagram_DragLeave);
          diagram.ExternalObjectsDropped -= new EventHandler<DiagramEventArgs>(diagram_ExternalObjectsDropped);
          diagram.ExternalObjectsDropped += new EventHandler<DiagramEventArgs>(diagram_ExternalObjectsDropped);
          diagram.SelectionChanged -= new SelectionChangedEventHandler(diagram_SelectionChanged);
          diagram.SelectionChanged += new SelectionChangedEventHandler(diagram_SelectionChanged);
        }
        else
        {
          // A null ItemsSource leaves the diagram with no model at all.
          diagram.GraphModel = null;
          diagram.Model = null;
        }
      }
    }

    /// <summary>
    /// SelectedRecord follows the primary selected node; it is set to null when nothing is selected
    /// or the selected part is not a NodeRecord.
    /// </summary>
    private static void diagram_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      var diagram = sender as RecordDiagram;
      if (diagram.SelectedNode.IsNotNull())
      {
        var node_record = diagram.SelectedNode.Data as NodeRecord;
        if (node_record.IsNotNull())
          diagram.SelectedRecord = node_record.Record;
        else
          diagram.SelectedRecord = null;
      }
      else
        diagram.SelectedRecord = null;
    }

    private static void diagram_ExternalObjectsDropped(object sender, DiagramEventArgs e)
    {
      Console.Out.WriteLine("Yo");
    }

    private static void diagram_DragLeave(object sender, DragEventArgs e)
    {
      Console.Out.WriteLine("Yo");
    }

    private static void diagram_PreviewDrop(object sender, DragEventArgs e)
    {
      Console.Out.WriteLine("Yo");
    }

    private static void diagram_Drop(object sender, DragEventArgs e)
    {
      Console.Out.WriteLine("Yo");
    }

    private static void DraggingTool_PreviewDrop(object sender, DragEventArgs e)
    {
      Console.Out.WriteLine("Yo");
    }

    /// <summary>
    /// Forwards nodes added to the model into ItemsSource. ItemsSource_CollectionChanged then sees
    /// a record whose id is already a node and adds nothing. Removals are not forwarded from here.
    /// </summary>
    private void nodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
          foreach (var n in e.NewItems)
          {
            var node_record = n as NodeRecord;
            this.ItemsSource.Add(node_record.Record);
          }
        }
      }
    }

    private void diagram_ClipboardPasted(object sender, DiagramEventArgs e)
    {
      Console.Out.WriteLine(e.ToString());
    }

    /// <summary>
    /// Forwards links added to the model into ItemsSource. Reading Relationship on a link drawn by
    /// the user first creates its HasChild relationship.
    /// </summary>
    private void links_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      {
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
          foreach (var n in e.NewItems)
          {
            var link_data = n as LinkData;
            this.ItemsSource.Add(link_data.Relationship);
          }
        }
        else if (e.Action == NotifyCollectionChangedAction.Remove)
        {
          Console.Out.WriteLine("Yo removed link");
        }
      }
    }

    public GraphLinksModel<NodeRecord, Guid, string, LinkData> GraphModel { get; set; }

    private static void GraphModel_Changed(object sender, ModelChangedEventArgs e)
    {
      Console.Out.Write(e.ToString());
    }

    /// <summary>
    /// Hooked to SelectionDeleting, so it runs before the parts are deleted. Setting Handled stops
    /// the deletion when any selected node holds a Relay.
    /// </summary>
    private void diagram_SelectionDeleted(object sender, DiagramEventArgs e)
    {
      if (this.SelectedNode.IsNotNull())
      {
        if (this.SelectedParts.Select(p => (p.Data as NodeRecord)?.Record is Relay).Contains(true))
        {
          e.Handled = true;
          return;
        }
        // The selection is copied first because each Remove below takes a node or link out of the
        // model while looping. A selected link's relationship leaves ItemsSource with the nodes.
        var nodes = this.SelectedParts.ToList();
        // Removing from ItemsSource runs ItemsSource_CollectionChanged, which removes the node by
        // key or the link by relationship id.
        foreach (var node in nodes)
        {
          var node_record = node.Data as NodeRecord;
          this.ItemsSource.Remove(node_record.IsNotNull() ? node_record.Record : (node.Data as LinkData).Relationship);
        }
      }
      else if (this.SelectedLink.IsNotNull())
      {
        // Reached only when no node is selected, so every selected part here is expected to be a
        // link.
        foreach (var link in this.SelectedParts.OfType<Link>().ToList())
          this.ItemsSource.Remove((link.Data as LinkData).Relationship);
      }
    }

    public ObservableCollection<Record> ItemsSource { get { return (ObservableCollection<Record>)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
    public bool IsRecordViewer { get { return (bool)GetValue(IsRecordViewerProperty); } set { SetValue(IsRecordViewerProperty, value); } }
    public bool UseData { get { return (bool)GetValue(UseDataProperty); } set { SetValue(UseDataProperty, value); } }
    public Record SelectedRecord { get { return (Record)GetValue(SelectedRecordProperty); } set { SetValue(SelectedRecordProperty, value); } }

    /// <summary>
    /// Applies ItemsSource changes to the model inside one transaction for additions. Errors are
    /// logged rather than thrown, so a failed change can leave the model and ItemsSource out of
    /// step.
    /// </summary>
    private void ItemsSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      try
      {
        // New locatable nodes go 100 units right of and below the top-left of the diagram bounds.
        // For a top-left of (-40, 20) they land at (60, 120). With no panel they land at (0, 0).
        double x = 0;
        double y = 0;
        if (this.Panel.IsNotNull() && this.Panel.DiagramBounds.IsNotNull())
        {
          var bounds = this.Panel.DiagramBounds;
          x = bounds.TopLeft.X + 100;
          y = bounds.TopLeft.Y + 100;
        }
        if (e.Action == NotifyCollectionChangedAction.Add)
        {
          this.GraphModel.StartTransaction("Yo");
          foreach (var record in e.NewItems.Cast<Record>())
          {
            var is_relationship = record is Relationship;
            if (is_relationship)
            {
              // A relationship whose id already has a link is skipped. It then falls past the node
              // check below, because that check also rejects relationships.
              if (!(GraphModel.LinksSource.Cast<LinkData>().Any(l => l.Relationship.Id == record.Id)))
              {
                GraphModel.DoLinkAdded(new LinkData { Relationship = record as Relationship });
                continue;
              }
            }
            // Relay records never get a node from an addition here, although ToNode does not
            // filter them out of the initial build.
            if (!(record is Relay) && is_relationship.Not())
            {
              // The id check keeps a record that came back from nodes_CollectionChanged from
              // getting a second node.
              if (!(GraphModel.NodesSource.Cast<NodeRecord>().Any(l => l.Record.Id == record.Id)))
              {
                var locatable = record as ILocatable;
                if (locatable.IsNotNull())
                {
                  locatable.X = x;
                  locatable.Y = y;
                }
                GraphModel.DoNodeAdded(new NodeRecord(record, this.IsRecordViewer, this.UseData));
              }
            }
          }
          this.GraphModel.CommitTransaction("Yo");
        }
        else if (e.Action == NotifyCollectionChangedAction.Remove)
        {
          // Relationships are found by id among the links; any other record is looked up by its
          // key, which is its id.
          e.OldItems.Cast<Record>().Each(r =>
          {
            if (r is Relationship)
            {
              var link = GraphModel.LinksSource.Cast<LinkData>().FirstOrDefault(l => l.Relationship.Id == r.Id);
              if (link.IsNotNull())
                GraphModel.DoLinkRemoved(link);
            }
            else
              GraphModel.DoNodeRemoved(GraphModel.FindNodeByKey(r.Id));
          });
        }
        else if (e.Action == NotifyCollectionChangedAction.Reset)
        {
          // ItemsSource was emptied, so the nodes and the links are too; their collections keep
          // their handlers, so later additions still reach ItemsSource.
          (this.GraphModel.NodesSource as ObservableCollection<NodeRecord>).Clear();
          (this.GraphModel.LinksSource as ObservableCollection<LinkData>).Clear();
        }
      }
      catch (Exception ex)
      {
        ex.Log("Failed to handle record diagram collection change");
      }
    }

    public RecordDiagram()
    {
    }
  }

  /// <summary>
  /// Copy and paste handler whose clipboard is one static collection, shared by every diagram using
  /// this handler in the process.
  /// </summary>
  public class RecordCommandHandler : CommandHandler
  {
    public static IDataCollection Collection { get; set; }

    /// <summary>
    /// Replaces each copied node's record and each copied link's relationship with a clone, so
    /// later edits to the shown records do not change what is pasted.
    /// </summary>
    protected override void CopyToClipboard(IDataCollection coll)
    {
      Collection = coll;
      Collection.Nodes.Each(n =>
      {
        var node = n as NodeRecord;
        node.Record = node.Record.Clone<Record>();
      });
      Collection.Links.Each(l =>
      {
        var link = l as LinkData;
        link.Relationship = link.Relationship.Clone<Relationship>();
      });
    }

    /// <summary>
    /// Returns null when nothing has been copied. Otherwise it returns the same stored collection
    /// on each paste after giving its records new ids.
    /// </summary>
    protected override IDataCollection PasteFromClipboard()
    {
      var records = new List<Record>();
      if (Collection.IsNotNull())
      {
        Collection.Nodes.Each(n => records.Add((n as NodeRecord).Record));
        Collection.Links.Each(l => records.Add((l as LinkData).Relationship));
        // Nodes and relationships are re-id'd in one call. Keys are then read back from the record
        // ids, and link ends from the relationships' parent and child ids.
        Record.ReassignIds(records);
        Collection.Nodes.Each(n =>
        {
          var node = n as NodeRecord;
          node.Key = node.Record.Id;
          node.Record.UseActiveRecord = false;
        });
        Collection.Links.Each(l =>
        {
          var link = l as LinkData;
          link.From = link.Relationship.ParentId;
          link.To = link.Relationship.ChildId;
          link.Relationship.UseActiveRecord = false;
        });
        return Collection;
      }
      return null;
    }
  }
}
