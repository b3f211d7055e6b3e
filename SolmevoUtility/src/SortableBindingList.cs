using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Solmevo.Utility {
    /// <summary>
    /// A BindingList that a bound DataGridView can sort by any column.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T> {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return sortDirection; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
            // No constructor takes a list, so Items is the List<T> that BindingList creates for
            // itself, and the cast holds.
            List<T> items = (List<T>)Items;
            IComparer comparer = Comparer.Default;
            // Values must be IComparable and of one comparable type, or Comparer.Default throws;
            // nulls sort first.
            List<T> sorted = items.OrderBy(i => prop.GetValue(i), Comparer<object>.Create((a, b) => comparer.Compare(a, b))).ToList();
            if (direction == ListSortDirection.Descending) {
                sorted.Reverse();
            }
            items.Clear();
            items.AddRange(sorted);
            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            // Items were replaced behind BindingList, so one Reset makes the bound grid redraw
            // every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore() {
            isSorted = false;
            sortProperty = null;
        }
    }
}
