/*
 * Registers the Eto context menu as a Fabulous widget and defines the attributes the view layer
 * can set on it: a menu-item collection, a Trim flag and the Opening, Closing and Closed events.
 * Each attribute definition pairs a name with an updater that the diff engine calls with the old
 * value, the new value and the view node whose Target is the live menu. Event updaters keep the
 * live delegate in the node under the attribute name, so a later update can detach exactly the
 * handler it attached before.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using Microsoft.FSharp.Core;
using Fabulous;
using EtoContextMenu = global::Eto.Forms.ContextMenu;
using EtoMenuItem = global::Eto.Forms.MenuItem;
using EventMsgFn = Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.ContextMenu, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>;

namespace Fabulous.Eto {
    public static class ContextMenu {
        /// <summary>
        /// Registered once, when the class is first touched; the key identifies this widget type to
        /// Fabulous.
        /// </summary>
        public static int WidgetKey { get; } = Widgets.register<EtoContextMenu>();

        /// <summary>
        /// Child widgets are diffed into the live menu's own Items collection, reached through the
        /// target cast.
        /// </summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Items { get; } =
            Attributes.defineWidgetCollection<EtoMenuItem>(
                "Items",
                FuncConvert.FromFunc<object, Collection<EtoMenuItem>>(target => ((EtoContextMenu)target).Items));

        /// <summary>
        /// Small scalars arrive encoded as ulong, so UpdateTrim decodes them rather than receiving
        /// a bool.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Trim { get; } =
            Attributes.defineSmallScalar<bool>(
                "Trim",
                FuncConvert.FromAction<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode>(UpdateTrim));

        internal static global::Eto.Forms.PropertyBinding<bool> TrimBinding { get; } =
            new global::Eto.Forms.PropertyBinding<bool>(nameof(EtoContextMenu.Trim));

        internal static string TrimPropertyName { get; } = TrimBinding.Property;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<EventMsgFn> Opening { get; } =
            Attributes.defineSimpleScalar<EventMsgFn>(
                "Opening",
                AlwaysDifferent(),
                UpdateEvent("Opening", (target, handler) => target.Opening += handler, (target, handler) => target.Opening -= handler));

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<EventMsgFn> Closed { get; } =
            Attributes.defineSimpleScalar<EventMsgFn>(
                "Closed",
                AlwaysDifferent(),
                UpdateEvent("Closed", (target, handler) => target.Closed += handler, (target, handler) => target.Closed -= handler));

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<EventMsgFn> Closing { get; } =
            Attributes.defineSimpleScalar<EventMsgFn>(
                "Closing",
                AlwaysDifferent(),
                UpdateEvent("Closing", (target, handler) => target.Closing += handler, (target, handler) => target.Closing -= handler));

        /// <summary>
        /// With a value present, only 1 decodes to true (1UL → true, 0UL → false); with no value,
        /// Trim is reset to its declared default.
        /// </summary>
        private static void UpdateTrim(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node) {
            object target = node.Target;
            if (newValueOpt.IsValueSome) {
                TrimBinding.SetValue(target, newValueOpt.Item == 1UL);
                return;
            }

            // Reflection is used so the reset honours a DefaultValueAttribute on the concrete
            // target type's property.
            PropertyInfo property = target.GetType().GetProperty(TrimBinding.Property);
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0) {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }

            // Without such an attribute, the type's default is used: false for a bool property,
            // null for a reference type.
            object value = property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null;
            property.SetValue(target, value);
        }

        /// <summary>
        /// Function values cannot be compared meaningfully, so every diff reports a change and the
        /// updater always runs.
        /// </summary>
        private static FSharpFunc<EventMsgFn, FSharpFunc<EventMsgFn, ScalarAttributeComparison>> AlwaysDifferent() {
            return FuncConvert.FromFunc<EventMsgFn, EventMsgFn, ScalarAttributeComparison>((previous, next) => ScalarAttributeComparison.Different);
        }

        /// <summary>
        /// Builds one updater per event; subscribe and unsubscribe supply the event accessors and
        /// name keys the stored handler.
        /// </summary>
        private static FSharpFunc<FSharpValueOption<EventMsgFn>, FSharpFunc<FSharpValueOption<EventMsgFn>, FSharpFunc<IViewNode, Unit>>> UpdateEvent(
            string name,
            Action<EtoContextMenu, EventHandler<EventArgs>> subscribe,
            Action<EtoContextMenu, EventHandler<EventArgs>> unsubscribe) {
            return FuncConvert.FromAction<FSharpValueOption<EventMsgFn>, FSharpValueOption<EventMsgFn>, IViewNode>((oldValueOpt, newValueOpt, node) => {
                EtoContextMenu target = (EtoContextMenu)node.Target;

                // Detaching first keeps at most one live handler per event, even when the same
                // function is set again.
                FSharpValueOption<EventHandler<EventArgs>> previous = node.TryGetHandler<EventHandler<EventArgs>>(name);
                if (previous.IsValueSome) {
                    unsubscribe(target, previous.Item);
                }

                // A removed attribute clears the stored entry, so the next update finds nothing to
                // detach.
                if (newValueOpt.IsValueNone) {
                    node.SetHandler<object>(name, FSharpValueOption<object>.ValueNone);
                    return;
                }

                EventMsgFn fn = newValueOpt.Item;
                // Each raise calls fn with the current node.Target and the event args, then
                // dispatches the resulting message through the node.
                EventHandler<EventArgs> handler = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<EtoContextMenu, EventArgs>.InvokeFast<object>(fn, (EtoContextMenu)node.Target, args));
                // Stored before subscribing so the next update can find and remove this exact
                // delegate.
                node.SetHandler<EventHandler<EventArgs>>(name, FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
                subscribe(target, handler);
            });
        }
    }
}
