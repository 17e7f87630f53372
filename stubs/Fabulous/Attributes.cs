// Stand-in for the core MVU library (namespace Fabulous) that src/ calls and no registry here
// serves: attribute definitions and the store that hands out their keys. Written from its callers
// in src/.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Fabulous
{
    public enum ScalarAttributeComparison
    {
        Identical,
        Different
    }

    /// <summary>How one scalar attribute is compared and applied, whatever its value type.</summary>
    public sealed class ScalarAttributeData
    {
        internal ScalarAttributeData(Func<ScalarAttribute, ScalarAttribute, bool> areDifferent, Action<FSharpValueOption<ScalarAttribute>, FSharpValueOption<ScalarAttribute>, IViewNode> update)
        {
            AreDifferent = areDifferent;
            Update = update;
        }

        internal string Name { get; set; }
        internal Func<ScalarAttribute, ScalarAttribute, bool> AreDifferent { get; }
        internal Action<FSharpValueOption<ScalarAttribute>, FSharpValueOption<ScalarAttribute>, IViewNode> Update { get; }
    }

    internal sealed class WidgetAttributeData
    {
        internal string Name;
        internal FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ApplyDiff;
        internal FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<IViewNode, Unit>>> Update;
    }

    internal sealed class WidgetCollectionAttributeData
    {
        internal string Name;
        /// <summary>Brings the node's collection from the old children to the new ones.</summary>
        internal Action<IViewNode, Widget[], Widget[]> Update;
    }

    /// <summary>Hands out attribute keys; a key indexes the definition at diff time.</summary>
    public static class AttributeDefinitionStore
    {
        private static readonly List<object> definitions = new List<object>();

        internal static int register(object data)
        {
            lock (definitions)
            {
                definitions.Add(data);
                return definitions.Count - 1;
            }
        }

        internal static T get<T>(int key)
        {
            lock (definitions)
                return (T)definitions[key];
        }

        public static int registerScalar(ScalarAttributeData data) => register(data);

        public static int registerScalar(ScalarAttributeData data, string name)
        {
            data.Name = name;
            return register(data);
        }

        public static int registerSmallScalar(ScalarAttributeData data) => register(data);
    }

    public static class ScalarAttributeDefinitions
    {
        public readonly struct SimpleScalarAttributeDefinition<T>
        {
            public SimpleScalarAttributeDefinition(int key) : this(key, null) { }

            public SimpleScalarAttributeDefinition(int key, string name)
            {
                Key = key;
                Name = name;
            }

            /// <summary>Defines and registers the attribute in one step.</summary>
            public SimpleScalarAttributeDefinition(string name, FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> compare, FSharpFunc<FSharpValueOption<T>, FSharpFunc<FSharpValueOption<T>, FSharpFunc<IViewNode, Unit>>> update)
                : this(AttributeDefinitionStore.registerScalar(CreateAttributeData(compare, update), name), name)
            {
            }

            public int Key { get; }
            public string Name { get; }

            public ScalarAttribute WithValue(T value) => new ScalarAttribute(Key, value, 0UL);

            public static ScalarAttributeData CreateAttributeData(FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> compare, FSharpFunc<FSharpValueOption<T>, FSharpFunc<FSharpValueOption<T>, FSharpFunc<IViewNode, Unit>>> update) =>
                new ScalarAttributeData(
                    (previous, current) => FSharpFunc<T, T>.InvokeFast(compare, (T)previous.Value, (T)current.Value) == ScalarAttributeComparison.Different,
                    (previous, current, node) => FSharpFunc<FSharpValueOption<T>, FSharpValueOption<T>>.InvokeFast(update, Unpack(previous), Unpack(current), node));

            private static FSharpValueOption<T> Unpack(FSharpValueOption<ScalarAttribute> attribute) =>
                attribute.IsSome ? FSharpValueOption<T>.NewValueSome((T)attribute.Item.Value) : FSharpValueOption<T>.ValueNone;
        }

        /// <summary>
        /// A scalar that travels encoded in a ulong (bool as 0/1, int sign-extended, double as its
        /// bits). It has no comparer: the numbers are compared, and the updater decodes them.
        /// </summary>
        public readonly struct SmallScalarAttributeDefinition<T>
        {
            public SmallScalarAttributeDefinition(int key) : this(key, null) { }

            public SmallScalarAttributeDefinition(int key, string name)
            {
                Key = key;
                Name = name;
            }

            public SmallScalarAttributeDefinition(string name, FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<IViewNode, Unit>>> update)
                : this(AttributeDefinitionStore.registerScalar(CreateAttributeData(update), name), name)
            {
            }

            public int Key { get; }
            public string Name { get; }

            public static ScalarAttributeData CreateAttributeData(FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<IViewNode, Unit>>> update) =>
                new ScalarAttributeData(
                    (previous, current) => previous.NumericValue != current.NumericValue,
                    (previous, current, node) => FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>>.InvokeFast(update, Unpack(previous), Unpack(current), node));

            private static FSharpValueOption<ulong> Unpack(FSharpValueOption<ScalarAttribute> attribute) =>
                attribute.IsSome ? FSharpValueOption<ulong>.NewValueSome(attribute.Item.NumericValue) : FSharpValueOption<ulong>.ValueNone;
        }
    }

    public static class WidgetAttributeDefinitions
    {
        public readonly struct WidgetAttributeDefinition
        {
            /// <summary>
            /// applyDiff runs when the old and new child have the same key; update runs when the
            /// child is added, removed or replaced by one of another key.
            /// </summary>
            public WidgetAttributeDefinition(string name, FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> applyDiff, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<IViewNode, Unit>>> updateNode)
            {
                Name = name;
                Key = AttributeDefinitionStore.register(new WidgetAttributeData { Name = name, ApplyDiff = applyDiff, Update = updateNode });
            }

            public int Key { get; }
            public string Name { get; }
        }
    }

    public static class WidgetCollectionAttributeDefinitions
    {
        public readonly struct WidgetCollectionAttributeDefinition
        {
            internal WidgetCollectionAttributeDefinition(int key, string name)
            {
                Key = key;
                Name = name;
            }

            public int Key { get; }
            public string Name { get; }
        }
    }

    /// <summary>
    /// The value of a "...WithEvent" attribute: the value the view sets, and the program's function
    /// that turns a changed value into a message.
    /// </summary>
    public readonly struct ValueEventData<T, E>
    {
        internal ValueEventData(FSharpOption<T> value, FSharpOption<FSharpFunc<T, FSharpFunc<E, object>>> onChanged)
        {
            Option = value;
            OnChanged = onChanged;
        }

        internal FSharpOption<T> Option { get; }
        internal FSharpOption<FSharpFunc<T, FSharpFunc<E, object>>> OnChanged { get; }

        public T Value => Option != null ? Option.Value : default;

        /// <summary>The message for an event of the control with this value; null without a handler.</summary>
        public FSharpFunc<E, object> Event
        {
            get
            {
                var data = this;
                return FuncConvert.FromFunc<E, object>(args => data.OnChanged == null ? null : FSharpFunc<T, E>.InvokeFast(data.OnChanged.Value, data.Value, args));
            }
        }
    }

    public static class ValueEventData
    {
        public static ValueEventData<T, E> create<T, E>(FSharpOption<T> value, FSharpOption<FSharpFunc<T, FSharpFunc<E, object>>> onChanged) =>
            new ValueEventData<T, E>(value, onChanged);
    }

    public static class Attributes
    {
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> defineSimpleScalar<T>(string name, FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> compare, FSharpFunc<FSharpValueOption<T>, FSharpFunc<FSharpValueOption<T>, FSharpFunc<IViewNode, Unit>>> update) =>
            new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>(name, compare, update);

        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T> defineSmallScalar<T>(string name, FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<FSharpValueOption<ulong>, FSharpFunc<IViewNode, Unit>>> update) =>
            new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T>(name, update);

        public static WidgetAttributeDefinitions.WidgetAttributeDefinition defineWidget(string name, FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> applyDiff, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<FSharpValueOption<Widget>, FSharpFunc<IViewNode, Unit>>> updateNode) =>
            new WidgetAttributeDefinitions.WidgetAttributeDefinition(name, applyDiff, updateNode);

        /// <summary>
        /// Children go into the collection that getCollection returns for the node's target: the
        /// same position with the same key is diffed in place, another key is replaced, extra new
        /// children are added and extra old ones removed from the end.
        /// </summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition defineWidgetCollection<T>(string name, FSharpFunc<object, Collection<T>> getCollection)
        {
            void update(IViewNode node, Widget[] previous, Widget[] current)
            {
                var collection = getCollection.Invoke(node.Target);
                for (var i = 0; i < current.Length; i++)
                {
                    if (i >= previous.Length)
                        collection.Add((T)Reconciler.CreateChild(current[i], node));
                    else if (previous[i].Key == current[i].Key)
                        node.TreeContext.GetViewNode.Invoke(collection[i]).ApplyDiff(new WidgetDiff(previous[i], current[i]));
                    else
                        collection[i] = (T)Reconciler.CreateChild(current[i], node);
                }
                for (var i = previous.Length - 1; i >= current.Length; i--)
                    collection.RemoveAt(i);
            }

            var key = AttributeDefinitionStore.register(new WidgetCollectionAttributeData { Name = name, Update = update });
            return new WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition(key, name);
        }

        /// <summary>
        /// The name is "Widget_PropertyWithEvent": the property is the part between the underscore
        /// and "WithEvent".
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>> defineValueEvent<T, E>(string name, FSharpFunc<object, IEvent<EventHandler<E>, E>> getEvent) =>
            defineValueWithEvent(name, new PropertyBinding<T>(PropertyName(name)), getEvent);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>> defineEventValueWithStaticChanger<T, E>(string name, FSharpFunc<object, IEvent<EventHandler<E>, E>> getEvent) =>
            defineValueWithEvent(name, new PropertyBinding<T>(PropertyName(name)), getEvent);

        /// <summary>The name is the Eto property that holds the value.</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>> defineBindableWithEvent<T, E>(string name, FSharpFunc<object, IEvent<EventHandler<E>, E>> getEvent) =>
            defineValueWithEvent(name, new PropertyBinding<T>(name), getEvent);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>> defineBindableWithEvent<T, E>(string name, PropertyBinding<T> binding, FSharpFunc<object, IEvent<EventHandler<E>, E>> getEvent) =>
            defineValueWithEvent(name, binding, getEvent);

        private static string PropertyName(string name)
        {
            var property = name.Substring(name.IndexOf('_') + 1);
            return property.EndsWith("WithEvent") ? property.Substring(0, property.Length - "WithEvent".Length) : property;
        }

        /// <summary>
        /// The value is set before the handler is attached, so that setting it cannot dispatch a
        /// message for a value the view itself supplied. When the event fires, the handler reads
        /// the control's current value and dispatches the program's message for it.
        /// </summary>
        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>> defineValueWithEvent<T, E>(string name, PropertyBinding<T> binding, FSharpFunc<object, IEvent<EventHandler<E>, E>> getEvent)
        {
            Unit update(FSharpValueOption<ValueEventData<T, E>> previous, FSharpValueOption<ValueEventData<T, E>> current, IViewNode node)
            {
                var target = node.Target;
                var control = getEvent.Invoke(target);
                var handler = node.TryGetHandler<EventHandler<E>>(name);
                if (handler.IsSome)
                    control.RemoveHandler(handler.Item);
                node.SetHandler<object>(name, FSharpValueOption<object>.ValueNone);
                if (current.IsNone)
                {
                    binding.SetValue(target, default);
                    return null;
                }
                var data = current.Item;
                if (data.Option != null)
                    binding.SetValue(target, data.Option.Value);
                if (data.OnChanged != null)
                {
                    EventHandler<E> changed = (sender, args) =>
                        Dispatcher.dispatch(node, FSharpFunc<T, E>.InvokeFast(data.OnChanged.Value, binding.GetValue(node.Target), args));
                    node.SetHandler(name, FSharpValueOption<EventHandler<E>>.NewValueSome(changed));
                    control.AddHandler(changed);
                }
                return null;
            }

            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<T, E>>(
                name,
                FuncConvert.FromFunc<ValueEventData<T, E>, ValueEventData<T, E>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different),
                FuncConvert.FromFunc<FSharpValueOption<ValueEventData<T, E>>, FSharpValueOption<ValueEventData<T, E>>, IViewNode, Unit>(update));
        }
    }
}
