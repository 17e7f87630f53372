using System;
using Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

namespace Fabulous.Eto
{
    /// <summary>The kinds of definition that the holders share, each tied to one Eto property or event.</summary>
    internal static class Definitions
    {
        /// <summary>A value kept in the property; an equal value is skipped, a removed one resets it to its declared default.</summary>
        internal static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Property<T>(string name, string property)
        {
            var binding = new PropertyBinding<T>(property);
            return Attributes.defineSimpleScalar<T>(
                name,
                FuncConvert.FromFunc<T, T, ScalarAttributeComparison>((a, b) => Equals(a, b) ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode>((_, value, node) => binding.SetValue(node.Target, value.IsSome ? value.Item : Declared<T>(node.Target, property))));
        }

        /// <summary>The same for a small scalar, whose number decode turns into the property's value.</summary>
        internal static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T> Small<T>(string name, string property, Func<ulong, T> decode)
        {
            var binding = new PropertyBinding<T>(property);
            return Attributes.defineSmallScalar<T>(
                name,
                FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>((_, value, node) => binding.SetValue(node.Target, value.IsSome ? decode(value.Item) : Declared<T>(node.Target, property))));
        }

        /// <summary>The default that Eto declares for the property, inherited declarations too, or the type's default where none is declared.</summary>
        private static T Declared<T>(object target, string property) =>
            Attribute.GetCustomAttribute(target.GetType().GetProperty(property, typeof(T)), typeof(System.ComponentModel.DefaultValueAttribute), true) is System.ComponentModel.DefaultValueAttribute declared ? (T)declared.Value : default;

        /// <summary>
        /// A child widget set as the property. The same child is diffed in place through its view node;
        /// a child of another key is created and set, and a removed one clears the property.
        /// </summary>
        internal static WidgetAttributeDefinitions.WidgetAttributeDefinition Child(string name, string property)
        {
            var binding = new PropertyBinding<object>(property);
            return Attributes.defineWidget(
                name,
                FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
                    node.TreeContext.GetViewNode.Invoke(binding.GetValue(node.Target)).ApplyDiff(in diff)),
                FuncConvert.FromAction<FSharpValueOption<global::Fabulous.Widget>, FSharpValueOption<global::Fabulous.Widget>, IViewNode>((_, newValueOpt, node) =>
                {
                    object child = null;
                    if (newValueOpt.IsSome)
                    {
                        var widget = newValueOpt.Item;
                        child = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(Tuple.Create(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                    }
                    binding.SetValue(node.Target, child);
                }));
        }

        /// <summary>
        /// An event whose handler makes the program's message from the control and the event args.
        /// The handler is kept on the node under the attribute's name, so that a new one replaces it.
        /// </summary>
        internal static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<TControl, FSharpFunc<TArgs, object>>> Event<TControl, TArgs>(string name, Action<TControl, EventHandler<TArgs>> add, Action<TControl, EventHandler<TArgs>> remove) =>
            Attributes.defineSimpleScalar<FSharpFunc<TControl, FSharpFunc<TArgs, object>>>(
                name,
                FuncConvert.FromFunc<FSharpFunc<TControl, FSharpFunc<TArgs, object>>, FSharpFunc<TControl, FSharpFunc<TArgs, object>>, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<FSharpFunc<TControl, FSharpFunc<TArgs, object>>>, FSharpValueOption<FSharpFunc<TControl, FSharpFunc<TArgs, object>>>, IViewNode>((_, newValueOpt, node) =>
                {
                    var target = (TControl)node.Target;
                    var previous = node.TryGetHandler<EventHandler<TArgs>>(name);
                    if (previous.IsSome)
                        remove(target, previous.Item);
                    node.SetHandler<object>(name, FSharpValueOption<object>.ValueNone);
                    if (newValueOpt.IsNone)
                        return;
                    var fn = newValueOpt.Item;
                    EventHandler<TArgs> handler = (sender, args) => Dispatcher.dispatch(node, FSharpFunc<TControl, TArgs>.InvokeFast(fn, (TControl)node.Target, args));
                    node.SetHandler(name, FSharpValueOption<EventHandler<TArgs>>.NewValueSome(handler));
                    add(target, handler);
                }));

        /// <summary>The control's event, as value-with-event definitions take it.</summary>
        internal static FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>> GetEvent<TControl>(Action<TControl, EventHandler<EventArgs>> add, Action<TControl, EventHandler<EventArgs>> remove) =>
            FuncConvert.FromFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>(target =>
                RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                    FuncConvert.FromAction<EventHandler<EventArgs>>(handler => add((TControl)target, handler)),
                    FuncConvert.FromAction<EventHandler<EventArgs>>(handler => remove((TControl)target, handler)),
                    FuncConvert.FromFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>(callback =>
                        (sender, args) => FSharpFunc<object, EventArgs>.InvokeFast(callback, sender, args))));
    }
}
