using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using Normevex.Core.Extensions;
using Normevex.Core.Model;

namespace Normevex.Core.Client
{
    /// <summary>
    /// The base of every view model that a window shows. A view model loads its data when it is
    /// made Active and lets it go when it is made inactive again; its Name is the display string
    /// of its NameId. It keeps no WPF-typed fields, so that view models load under Mono.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged, IFilterable
    {
        #region Fields
        private readonly object activeLock = new object();
        private bool active;
        private string nameId;
        private string name;
        private bool enableAdds = true;
        private bool enableEditsAndUpdates;
        private bool enableDeletes;
        private bool deleteRootOnly;
        private bool enableUpdates;
        private bool filteringActive;
        private bool hide;
        private ViewModel addable;
        private ObservableCollection<Record> items = new ObservableCollection<Record>();
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Properties
        /// <summary>
        /// The key of the view model: the string-table key of its display name, and the name
        /// under which layouts and windows find it. Setting it sets Name to its display string.
        /// </summary>
        public string NameId
        {
            get { return nameId; }
            set
            {
                nameId = value;
                Notify("NameId");
                Name = value.IsNull() ? null : value.Translate();
            }
        }

        /// <summary>
        /// The display name, the translated NameId unless set otherwise.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { Set(ref name, value, () => Name); }
        }

        /// <summary>
        /// Making the view model active loads its data (LoadData); making it inactive clears it
        /// (ClearData). Setting the value it already has does nothing.
        /// </summary>
        public bool Active
        {
            get { return active; }
            set
            {
                lock (activeLock)
                {
                    if (active == value) return;
                    active = value;
                }
                if (value)
                {
                    LoadData();
                }
                else
                {
                    ClearData();
                }
                Notify("Active");
            }
        }

        /// <summary>
        /// Whether the user may add records through this view model (true unless turned off).
        /// </summary>
        public bool EnableAdds
        {
            get { return enableAdds; }
            set { Set(ref enableAdds, value, () => EnableAdds); }
        }

        /// <summary>
        /// Whether the views let the user edit the shown records. (A change that no change
        /// handler takes is written back to the store whatever the flags say.)
        /// </summary>
        public bool EnableEditsAndUpdates
        {
            get { return enableEditsAndUpdates; }
            set { Set(ref enableEditsAndUpdates, value, () => EnableEditsAndUpdates); }
        }

        /// <summary>
        /// Whether the user may delete the shown records.
        /// </summary>
        public bool EnableDeletes
        {
            get { return enableDeletes; }
            set { Set(ref enableDeletes, value, () => EnableDeletes); }
        }

        /// <summary>
        /// Whether deleting a record deletes only that record rather than its branch (the Delete
        /// key and button, DataGridDeleter).
        /// </summary>
        public bool DeleteRootOnly
        {
            get { return deleteRootOnly; }
            set { Set(ref deleteRootOnly, value, () => DeleteRootOnly); }
        }

        /// <summary>
        /// Whether the views let the user change values of the shown records (a choice in a
        /// list, an acknowledgement) where they offer no other editing.
        /// </summary>
        public bool EnableUpdates
        {
            get { return enableUpdates; }
            set { Set(ref enableUpdates, value, () => EnableUpdates); }
        }

        /// <summary>
        /// Whether the application's filter (SetWhere) applies to this view model.
        /// </summary>
        public bool FilteringActive
        {
            get { return filteringActive; }
            set { Set(ref filteringActive, value, () => FilteringActive); }
        }

        /// <summary>
        /// A hidden view model is kept by the application but shown in no menu or tab.
        /// </summary>
        public bool Hide
        {
            get { return hide; }
            set { Set(ref hide, value, () => Hide); }
        }

        /// <summary>
        /// The view model that adds records for this one, shown beside it; null when it has none.
        /// </summary>
        public ViewModel Addable
        {
            get { return addable; }
            set { Set(ref addable, value, () => Addable); }
        }

        /// <summary>
        /// The records shown.
        /// </summary>
        public virtual ObservableCollection<Record> Items
        {
            get { return items; }
            set { Set(ref items, value, () => Items); }
        }

        /// <summary>
        /// The record that stands for the records this view model queries (its type is the type
        /// shown); null for a view model that shows no records of a store.
        /// </summary>
        public virtual Record Query
        {
            get { return null; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Narrows the records shown to those that pass the filter, on top of the view model's
        /// own filter; r => true shows them all again. Takes effect at the next load.
        /// </summary>
        public virtual void SetWhere(Func<Record, bool> where)
        {
        }

        /// <summary>
        /// Adds a new record for the user to fill in, as ViewModel&lt;T&gt; does from its default
        /// record; nothing for a view model that shows no records of a store.
        /// </summary>
        public virtual void AddHidden()
        {
        }

        /// <summary>
        /// Raises PropertyChanged for the property.
        /// </summary>
        public void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Tells the views that the property changed, as after replacing Items; with no name,
        /// that every property changed.
        /// </summary>
        protected void Change(string propertyName = "")
        {
            Notify(propertyName);
        }

        /// <summary>
        /// Sets a backing field and raises PropertyChanged for the property when the value
        /// changes.
        /// </summary>
        protected void Set<T>(ref T field, T value, Expression<Func<T>> property)
        {
            if (Equals(field, value)) return;
            field = value;
            Notify(PropertyExtension.PropertyName(property));
        }

        /// <summary>
        /// Clears and loads the data again when the view model is active.
        /// </summary>
        protected virtual void Restart()
        {
            if (!Active) return;
            ClearData();
            LoadData();
        }

        /// <summary>
        /// Loads the data to show; called when the view model becomes active. Nothing here.
        /// </summary>
        protected virtual void LoadData()
        {
        }

        /// <summary>
        /// Lets the data go; called when the view model becomes inactive. Nothing here.
        /// </summary>
        protected virtual void ClearData()
        {
        }
        #endregion
    }
}
