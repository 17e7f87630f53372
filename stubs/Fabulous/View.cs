// Stand-in for the core MVU library (namespace Fabulous) that src/ calls and no registry here
// serves: view nodes, widget definitions, the diff of old and new widgets applied to the live
// tree, the dispatcher and a minimal start. Written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Fabulous
{
    public interface IViewNode
    {
        /// <summary>The live object (an Eto widget) that this node created.</summary>
        object Target { get; }
        ViewTreeContext TreeContext { get; }
        FSharpValueOption<T> TryGetHandler<T>(string key);
        void SetHandler<T>(string key, FSharpValueOption<T> handler);
        void ApplyDiff(in WidgetDiff diff);
    }

    /// <summary>The change of one node: its widget as last rendered and as rendered now.</summary>
    public readonly struct WidgetDiff
    {
        internal WidgetDiff(Widget previous, Widget current)
        {
            Previous = previous;
            Current = current;
        }

        internal Widget Previous { get; }
        internal Widget Current { get; }
    }

    /// <summary>Shared by every node of one program's tree.</summary>
    public sealed class ViewTreeContext
    {
        private readonly ConditionalWeakTable<object, IViewNode> nodes = new ConditionalWeakTable<object, IViewNode>();

        internal ViewTreeContext(Action<object> dispatch)
        {
            Dispatch = dispatch;
            GetViewNode = FuncConvert.FromFunc<object, IViewNode>(target =>
                nodes.TryGetValue(target, out var node) ? node : throw new InvalidOperationException($"No view node owns {target}"));
        }

        internal Action<object> Dispatch { get; }

        /// <summary>The view node that created the given object.</summary>
        public FSharpFunc<object, IViewNode> GetViewNode { get; }

        internal void Register(object target, IViewNode node) => nodes.AddOrUpdate(target, node);
    }

    internal sealed class ViewNode : IViewNode
    {
        private readonly Dictionary<string, object> handlers = new Dictionary<string, object>();

        internal ViewNode(object target, ViewTreeContext treeContext)
        {
            Target = target;
            TreeContext = treeContext;
        }

        public object Target { get; }
        public ViewTreeContext TreeContext { get; }

        /// <summary>Handlers are kept by key whatever type they were stored with.</summary>
        public FSharpValueOption<T> TryGetHandler<T>(string key) =>
            handlers.TryGetValue(key, out var handler) && handler is T typed ? FSharpValueOption<T>.NewValueSome(typed) : FSharpValueOption<T>.ValueNone;

        public void SetHandler<T>(string key, FSharpValueOption<T> handler)
        {
            if (handler.IsSome)
                handlers[key] = handler.Item;
            else
                handlers.Remove(key);
        }

        public void ApplyDiff(in WidgetDiff diff) => Reconciler.Apply(this, diff.Previous, diff.Current);
    }

    public sealed class WidgetDefinition
    {
        public WidgetDefinition(int key, string name, FSharpFunc<Tuple<Widget, ViewTreeContext, FSharpValueOption<IViewNode>>, ValueTuple<IViewNode, object>> createView)
        {
            Key = key;
            Name = name;
            CreateView = createView;
        }

        public int Key { get; }
        public string Name { get; }

        /// <summary>Creates the object and its node, with every attribute applied; returns both.</summary>
        public FSharpFunc<Tuple<Widget, ViewTreeContext, FSharpValueOption<IViewNode>>, ValueTuple<IViewNode, object>> CreateView { get; }
    }

    public static class WidgetDefinitionStore
    {
        private static readonly List<WidgetDefinition> definitions = new List<WidgetDefinition>();

        public static WidgetDefinition get(int key)
        {
            lock (definitions)
                return definitions[key];
        }

        /// <summary>Registers a widget whose object comes from create; returns its key.</summary>
        public static int register<T>(string name, FSharpFunc<Unit, T> create)
        {
            lock (definitions)
            {
                var key = definitions.Count;
                definitions.Add(new WidgetDefinition(key, name, FuncConvert.FromFunc<Tuple<Widget, ViewTreeContext, FSharpValueOption<IViewNode>>, ValueTuple<IViewNode, object>>(arguments =>
                {
                    object target = create.Invoke(null);
                    var node = new ViewNode(target, arguments.Item2);
                    arguments.Item2.Register(target, node);
                    Reconciler.Apply(node, null, arguments.Item1);
                    return (node, target);
                })));
                return key;
            }
        }
    }

    internal static class Reconciler
    {
        internal static object CreateChild(Widget widget, IViewNode parent) =>
            WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(Tuple.Create(widget, parent.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(parent))).Item2;

        /// <summary>
        /// Applies to the node what changed from previous (null: nothing yet) to current: removed
        /// attributes first, then the added and changed ones in the order they were given.
        /// </summary>
        internal static void Apply(IViewNode node, Widget previous, Widget current)
        {
            var oldScalars = Last(previous?.ScalarAttributes, a => a.Key);
            var newScalars = Last(current.ScalarAttributes, a => a.Key);
            foreach (var (key, old) in oldScalars.Where(p => !newScalars.ContainsKey(p.Key)))
                AttributeDefinitionStore.get<ScalarAttributeData>(key).Update(FSharpValueOption<ScalarAttribute>.NewValueSome(old), FSharpValueOption<ScalarAttribute>.ValueNone, node);
            foreach (var (key, value) in newScalars)
            {
                var data = AttributeDefinitionStore.get<ScalarAttributeData>(key);
                if (!oldScalars.TryGetValue(key, out var old))
                    data.Update(FSharpValueOption<ScalarAttribute>.ValueNone, FSharpValueOption<ScalarAttribute>.NewValueSome(value), node);
                else if (data.AreDifferent(old, value))
                    data.Update(FSharpValueOption<ScalarAttribute>.NewValueSome(old), FSharpValueOption<ScalarAttribute>.NewValueSome(value), node);
            }

            var oldWidgets = Last(previous?.WidgetAttributes, a => a.Key);
            var newWidgets = Last(current.WidgetAttributes, a => a.Key);
            foreach (var (key, old) in oldWidgets.Where(p => !newWidgets.ContainsKey(p.Key)))
                UpdateWidget(key, FSharpValueOption<Widget>.NewValueSome(old.Value), FSharpValueOption<Widget>.ValueNone, node);
            foreach (var (key, value) in newWidgets)
            {
                if (!oldWidgets.TryGetValue(key, out var old))
                    UpdateWidget(key, FSharpValueOption<Widget>.ValueNone, FSharpValueOption<Widget>.NewValueSome(value.Value), node);
                else if (old.Value.Key != value.Value.Key)
                    UpdateWidget(key, FSharpValueOption<Widget>.NewValueSome(old.Value), FSharpValueOption<Widget>.NewValueSome(value.Value), node);
                else
                    FSharpFunc<WidgetDiff, IViewNode>.InvokeFast(AttributeDefinitionStore.get<WidgetAttributeData>(key).ApplyDiff, new WidgetDiff(old.Value, value.Value), node);
            }

            var oldCollections = Last(previous?.WidgetCollectionAttributes, a => a.Key);
            var newCollections = Last(current.WidgetCollectionAttributes, a => a.Key);
            foreach (var (key, old) in oldCollections.Where(p => !newCollections.ContainsKey(p.Key)))
                AttributeDefinitionStore.get<WidgetCollectionAttributeData>(key).Update(node, old.Value, Array.Empty<Widget>());
            foreach (var (key, value) in newCollections)
                AttributeDefinitionStore.get<WidgetCollectionAttributeData>(key).Update(node, oldCollections.TryGetValue(key, out var old) ? old.Value : Array.Empty<Widget>(), value.Value);
        }

        private static void UpdateWidget(int key, FSharpValueOption<Widget> previous, FSharpValueOption<Widget> current, IViewNode node) =>
            FSharpFunc<FSharpValueOption<Widget>, FSharpValueOption<Widget>>.InvokeFast(AttributeDefinitionStore.get<WidgetAttributeData>(key).Update, previous, current, node);

        /// <summary>One attribute a key: where a key was added twice, the later value counts.</summary>
        private static Dictionary<int, T> Last<T>(T[] attributes, Func<T, int> key)
        {
            var result = new Dictionary<int, T>();
            foreach (var attribute in attributes ?? Array.Empty<T>())
            {
                result.Remove(key(attribute));
                result.Add(key(attribute), attribute);
            }
            return result;
        }
    }

    public static class Dispatcher
    {
        /// <summary>Sends a message to the program that owns the node's tree; null is no message.</summary>
        public static void dispatch<T>(IViewNode node, T msg)
        {
            if (msg != null)
                node.TreeContext.Dispatch(msg);
        }
    }

    /// <summary>
    /// A program of init, update and view. Start creates the root view and returns its object;
    /// each message then runs update and view, and the new widget is diffed into the live tree.
    /// </summary>
    public sealed class Program<model, msg, marker>
    {
        private readonly Func<msg, model, model> update;
        private readonly Func<model, WidgetBuilder<msg, marker>> view;
        private readonly Queue<msg> pending = new Queue<msg>();
        private bool updating;
        private Widget widget;
        private IViewNode root;

        public Program(Func<model> init, Func<msg, model, model> update, Func<model, WidgetBuilder<msg, marker>> view)
        {
            Model = init();
            this.update = update;
            this.view = view;
        }

        public model Model { get; private set; }

        public object Start()
        {
            widget = view(Model).Compile();
            var context = new ViewTreeContext(message => Dispatch((msg)message));
            updating = true;
            var (node, target) = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(Tuple.Create(widget, context, FSharpValueOption<IViewNode>.ValueNone));
            root = node;
            Apply();
            return target;
        }

        /// <summary>A message raised while the first view is created or another is applied waits for it to finish.</summary>
        public void Dispatch(msg message)
        {
            pending.Enqueue(message);
            if (updating)
                return;
            updating = true;
            Apply();
        }

        /// <summary>Applies the waiting messages in turn.</summary>
        private void Apply()
        {
            try
            {
                while (pending.Count > 0)
                {
                    Model = update(pending.Dequeue(), Model);
                    var previous = widget;
                    widget = view(Model).Compile();
                    root.ApplyDiff(new WidgetDiff(previous, widget));
                }
            }
            finally
            {
                updating = false;
            }
        }
    }
}
