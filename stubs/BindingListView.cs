// Stand-in for Equin.ApplicationFramework's BindingListView, which no registry serves here. It holds
// only the members that küchen-fuchs calls: a sorted, filtered view of a list, bindable to a grid
// whose columns bind to T's properties; each row is an ObjectView<T>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
	public class ObjectView<T>
	{
		public ObjectView(T obj)
		{
			Object = obj;
		}

		public T Object { get; private set; }
	}

	public class BindingListView<T> : BindingList<ObjectView<T>>, ITypedList
	{
		private readonly IList<T> source;
		private PropertyDescriptor sortProperty;
		private ListSortDirection sortDirection;
		private Predicate<T> filter;

		public BindingListView(IList<T> list)
		{
			source = list;
			Refresh();
		}

		/// <summary>Sorts by a property, e.g. "Description ASC" or "Description DESC".</summary>
		public void ApplySort(string sort)
		{
			string[] parts = sort.Trim().Split(' ');
			sortProperty = TypeDescriptor.GetProperties(typeof(T))[parts[0]];
			sortDirection = parts.Length > 1 && parts[parts.Length - 1].Equals("DESC", StringComparison.OrdinalIgnoreCase)
				? ListSortDirection.Descending : ListSortDirection.Ascending;
			Refresh();
		}

		public void ApplyFilter(Predicate<T> predicate)
		{
			filter = predicate;
			Refresh();
		}

		/// <summary>Builds the rows again from the source list, filtered and sorted.</summary>
		public void Refresh()
		{
			List<T> items = new List<T>();
			foreach (T item in source)
				if (filter == null || filter(item))
					items.Add(item);
			if (sortProperty != null)
				items = sortDirection == ListSortDirection.Ascending
					? items.OrderBy(item => sortProperty.GetValue(item)).ToList()
					: items.OrderByDescending(item => sortProperty.GetValue(item)).ToList();
			RaiseListChangedEvents = false;
			Clear();
			foreach (T item in items)
				Add(new ObjectView<T>(item));
			RaiseListChangedEvents = true;
			ResetBindings();
		}

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(T)))
				properties.Add(new ObjectViewPropertyDescriptor(property));
			return new PropertyDescriptorCollection(properties.ToArray());
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return typeof(T).Name;
		}

		/// <summary>Reads and writes a property of T through the ObjectView that wraps it.</summary>
		private class ObjectViewPropertyDescriptor : PropertyDescriptor
		{
			private readonly PropertyDescriptor inner;

			public ObjectViewPropertyDescriptor(PropertyDescriptor inner) : base(inner)
			{
				this.inner = inner;
			}

			private static object Unwrap(object component)
			{
				ObjectView<T> view = component as ObjectView<T>;
				return view != null ? view.Object : component;
			}

			public override Type ComponentType { get { return typeof(ObjectView<T>); } }
			public override bool IsReadOnly { get { return inner.IsReadOnly; } }
			public override Type PropertyType { get { return inner.PropertyType; } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return inner.GetValue(Unwrap(component)); }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { inner.SetValue(Unwrap(component), value); }
			public override bool ShouldSerializeValue(object component) { return false; }
		}
	}
}
