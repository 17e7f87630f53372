// Stand-in for the core MVU library (namespace Fabulous) that src/ calls and no registry here
// serves: the attribute values, the widget description and the builders that make it.
// Written from its callers in src/.
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using StackAllocatedCollections.StackList;

namespace StackAllocatedCollections.StackList
{
    /// <summary>
    /// A persistent list: add returns a new list sharing the old items, so builders derived from
    /// one parent never see each other's attributes.
    /// </summary>
    public readonly struct StackList<T>
    {
        private sealed class Node
        {
            internal readonly T Item;
            internal readonly Node Previous;
            internal Node(T item, Node previous) { Item = item; Previous = previous; }
        }

        private readonly Node last;
        private readonly int count;

        private StackList(Node last, int count) { this.last = last; this.count = count; }

        public static StackList<T> empty() => default;

        public static StackList<T> add(ref StackList<T> list, T item) => new StackList<T>(new Node(item, list.last), list.count + 1);

        /// <summary>The items in the order they were added.</summary>
        internal T[] ToArray()
        {
            var items = new T[count];
            var node = last;
            for (var i = count - 1; i >= 0; i--, node = node.Previous)
                items[i] = node.Item;
            return items;
        }
    }
}

namespace Fabulous
{
    public readonly struct ScalarAttribute
    {
        public ScalarAttribute(int key, object value, ulong numericValue)
        {
            Key = key;
            Value = value;
            NumericValue = numericValue;
        }

        public int Key { get; }
        public object Value { get; }
        /// <summary>The encoded value of a small scalar (bool, int, double bits).</summary>
        public ulong NumericValue { get; }
    }

    public readonly struct WidgetAttribute
    {
        public WidgetAttribute(int key, Widget value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; }
        public Widget Value { get; }
    }

    public readonly struct WidgetCollectionAttribute
    {
        public WidgetCollectionAttribute(int key, Widget[] value)
        {
            Key = key;
            Value = value;
        }

        public int Key { get; }
        public Widget[] Value { get; }
    }

    /// <summary>The compiled description of one widget: its key and its attributes.</summary>
    public sealed class Widget
    {
        public Widget(int key, ScalarAttribute[] scalarAttributes, WidgetAttribute[] widgetAttributes, WidgetCollectionAttribute[] widgetCollectionAttributes)
        {
            Key = key;
            ScalarAttributes = scalarAttributes;
            WidgetAttributes = widgetAttributes;
            WidgetCollectionAttributes = widgetCollectionAttributes;
        }

        public int Key { get; }
        public ScalarAttribute[] ScalarAttributes { get; }
        public WidgetAttribute[] WidgetAttributes { get; }
        public WidgetCollectionAttribute[] WidgetCollectionAttributes { get; }
    }

    public readonly struct WidgetBuilder<msg, marker>
    {
        public WidgetBuilder(int key, ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>> attributes)
        {
            Key = key;
            Attributes = attributes;
        }

        public int Key { get; }
        public ValueTuple<StackList<ScalarAttribute>, FSharpValueOption<WidgetAttribute[]>, FSharpValueOption<WidgetCollectionAttribute[]>> Attributes { get; }

        /// <summary>
        /// In this stub, a kind with no attributes gives an empty array, unlike Fabulous, whose
        /// Widget holds ValueNone for that kind.
        /// </summary>
        public Widget Compile()
        {
            var (scalars, widgets, collections) = Attributes;
            return new Widget(
                Key,
                scalars.ToArray(),
                widgets.IsSome ? widgets.Item : Array.Empty<WidgetAttribute>(),
                collections.IsSome ? collections.Item : Array.Empty<WidgetCollectionAttribute>());
        }

        public WidgetBuilder<msg, marker> AddScalar(ScalarAttribute attribute)
        {
            var (scalars, widgets, collections) = Attributes;
            return new WidgetBuilder<msg, marker>(Key, (StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, collections));
        }

        public WidgetBuilder<msg, marker> AddWidget(WidgetAttribute attribute)
        {
            var (scalars, widgets, collections) = Attributes;
            return new WidgetBuilder<msg, marker>(Key, (scalars, FSharpValueOption<WidgetAttribute[]>.NewValueSome(Append(widgets, attribute)), collections));
        }

        internal WidgetBuilder<msg, marker> AddWidgetCollection(WidgetCollectionAttribute attribute)
        {
            var (scalars, widgets, collections) = Attributes;
            return new WidgetBuilder<msg, marker>(Key, (scalars, widgets, FSharpValueOption<WidgetCollectionAttribute[]>.NewValueSome(Append(collections, attribute))));
        }

        private static T[] Append<T>(FSharpValueOption<T[]> items, T item)
        {
            var old = items.IsSome ? items.Item : Array.Empty<T>();
            var result = new T[old.Length + 1];
            old.CopyTo(result, 0);
            result[old.Length] = item;
            return result;
        }
    }

    /// <summary>
    /// A widget whose children fill one widget collection attribute. Add returns a new builder with
    /// one more child; Build gives the widget with the collection attached.
    /// </summary>
    public readonly struct CollectionBuilder<msg, marker, itemMarker>
    {
        private readonly int key;
        private readonly StackList<ScalarAttribute> scalars;
        private readonly WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition attribute;
        private readonly Widget[] items;

        public CollectionBuilder(int key, StackList<ScalarAttribute> scalars, WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition attribute)
            : this(key, scalars, attribute, Array.Empty<Widget>())
        {
        }

        private CollectionBuilder(int key, StackList<ScalarAttribute> scalars, WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition attribute, Widget[] items)
        {
            this.key = key;
            this.scalars = scalars;
            this.attribute = attribute;
            this.items = items;
        }

        public CollectionBuilder<msg, marker, itemMarker> Add<item>(WidgetBuilder<msg, item> child) where item : itemMarker
        {
            var result = new List<Widget>(items ?? Array.Empty<Widget>()) { child.Compile() };
            return new CollectionBuilder<msg, marker, itemMarker>(key, scalars, attribute, result.ToArray());
        }

        public WidgetBuilder<msg, marker> Build() =>
            new WidgetBuilder<msg, marker>(key, (scalars, FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone))
                .AddWidgetCollection(new WidgetCollectionAttribute(attribute.Key, items ?? Array.Empty<Widget>()));
    }
}
