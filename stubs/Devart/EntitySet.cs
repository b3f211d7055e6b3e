// Stands in for Devart LinqConnect's EntitySet<T> and EntityRef<T>: the two sides of an association,
// loaded from the database on first touch through a loader the data context hooks in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Devart.Data.Linq
{
    // What the data context needs from either side without triggering a load.
    internal interface IAssociationSide
    {
        void setSource(Func<object> source);
        bool isLoaded { get; }
        IEnumerable<object> loadedValues { get; }
    }

    public sealed class EntitySet<T> : IList<T>, IAssociationSide where T : class
    {
        private readonly Action<T> onAdd, onRemove;
        private readonly List<T> items = new List<T>();
        private Func<object> source;

        public EntitySet(Action<T> onAdd, Action<T> onRemove)
        {
            this.onAdd = onAdd;
            this.onRemove = onRemove;
        }

        private void load()
        {
            if (source == null) return;
            Func<object> s = source;
            source = null;
            items.InsertRange(0, ((IEnumerable<object>)s()).Cast<T>().Where(x => !items.Contains(x)).ToList());
        }

        void IAssociationSide.setSource(Func<object> s) { source = s; }
        bool IAssociationSide.isLoaded { get { return source == null; } }
        IEnumerable<object> IAssociationSide.loadedValues { get { return source == null ? items.ToList() : Enumerable.Empty<object>(); } }

        public int Count { get { load(); return items.Count; } }
        public bool IsReadOnly { get { return false; } }

        public T this[int index]
        {
            get { load(); return items[index]; }
            set {
                load();
                T old = items[index];
                if (old == value) return;
                items[index] = value;
                onRemove?.Invoke(old);
                onAdd?.Invoke(value);
            }
        }

        // Adding an item already present, or removing one that is absent, does nothing: the entity
        // callbacks call back into the set from the other side of the association.
        public void Add(T item) { Insert(Count, item); }

        public void Insert(int index, T item)
        {
            load();
            if (item == null || items.Contains(item)) return;
            items.Insert(index, item);
            onAdd?.Invoke(item);
        }

        public bool Remove(T item)
        {
            load();
            if (!items.Remove(item)) return false;
            onRemove?.Invoke(item);
            return true;
        }

        public void RemoveAt(int index) { Remove(this[index]); }

        public void Clear()
        {
            load();
            foreach (T item in items.ToList())
                Remove(item);
        }

        public void Assign(IEnumerable<T> entitySource)
        {
            if (ReferenceEquals(entitySource, this)) return;
            List<T> list = entitySource == null ? new List<T>() : entitySource.ToList();
            Clear();
            foreach (T item in list)
                Add(item);
        }

        public bool Contains(T item) { load(); return items.Contains(item); }
        public int IndexOf(T item) { load(); return items.IndexOf(item); }
        public void CopyTo(T[] array, int arrayIndex) { load(); items.CopyTo(array, arrayIndex); }

        // Enumerates a copy, so the set may change while it is walked.
        public IEnumerator<T> GetEnumerator() { load(); return items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public struct EntityRef<T> : IAssociationSide where T : class
    {
        private T entity;
        private bool hasValue;
        private Func<object> source;

        public T Entity
        {
            get {
                if (!hasValue && source != null) {
                    Func<object> s = source;
                    source = null;
                    entity = (T)s();
                    hasValue = true;
                }
                return entity;
            }
            set {
                entity = value;
                hasValue = true;
                source = null;
            }
        }

        public bool HasLoadedOrAssignedValue { get { return hasValue; } }

        void IAssociationSide.setSource(Func<object> s) { if (!hasValue) source = s; }
        bool IAssociationSide.isLoaded { get { return hasValue; } }
        IEnumerable<object> IAssociationSide.loadedValues { get { return hasValue && entity != null ? new object[] { entity } : new object[0]; } }
    }
}
