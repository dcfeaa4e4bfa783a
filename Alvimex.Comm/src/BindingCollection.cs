using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Alvimex.Comm
{
    /// <summary>
    /// A BindingList that a grid can sort by clicking a column header.
    /// </summary>
    public class BindingCollection<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        /// <summary>
        /// The list is a copy of source, so later changes to source are not seen; a null source
        /// throws.
        /// </summary>
        public BindingCollection(IEnumerable<T> source) : base(source.ToList())
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => _isSorted;
        protected override PropertyDescriptor SortPropertyCore => _sortProperty;
        protected override ListSortDirection SortDirectionCore => _sortDirection;

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The cast holds because the base list wraps the List made by the constructor.
            var items = (List<T>)Items;
            // Keys are compared as object, so property values must be mutually comparable or the
            // sort throws. Equal keys keep their order.
            var sorted = direction == ListSortDirection.Ascending
                ? items.OrderBy(x => prop.GetValue(x)).ToList()
                : items.OrderByDescending(x => prop.GetValue(x)).ToList();
            items.Clear();
            items.AddRange(sorted);
            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Items keep their sorted order; the earlier order is not restored.
        /// </summary>
        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
