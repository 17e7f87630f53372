/*
 * Registers the Eto DropDown widget and defines the attributes through which a Fabulous view tree
 * sets values and events on a DropDown instance. Each attribute is registered once in
 * AttributeDefinitionStore under a property or event name and pairs a comparison with an updater
 * that acts on node.Target. When a value is removed, the value updaters reset the property to its
 * DefaultValueAttribute value or to the type's default. The event updaters swap a handler they
 * keep on the node under the event's name, and that handler turns each raised event into a message
 * dispatched through the node. ShowBorder reaches its bool updater through a wrapper that decodes
 * a packed ulong.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    //---------------- DropDown ----------------------

    public static class DropDown
    {
        /// <summary>
        /// Widgets.register runs once, when the class is first initialized, and the key it returns
        /// identifies DropDown as a widget type.
        /// </summary>
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.DropDown>();

        /// <summary>
        /// This attribute is not cached in a static property like the others, so each call builds a
        /// new binding and updater and goes through registerScalar again under the same property
        /// name.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>> ItemImageBinding<TMsg>()
        {
            var bindableProperty = new global::Eto.Forms.PropertyBinding<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>>("ItemImageBinding", true);
            // The binding's property name serves as the key the definition is registered under and
            // as the name the reset path looks up by reflection.
            var targetPropertyName = bindableProperty.Property;
            // F# generic equality decides the comparison: two bindings that are equal under it are
            // Identical, and any other pair is Different.
            var valueEqual = FuncConvert.FromFunc<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>, global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>, ScalarAttributeComparison>(
                (a, b) => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(a, b)
                    ? ScalarAttributeComparison.Identical
                    : ScalarAttributeComparison.Different);
            var updater = FuncConvert.FromFunc<FSharpValueOption<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>>, FSharpValueOption<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>>, IViewNode, Unit>(
                (oldValueOpt, newValueOpt, node) =>
                {
                    // The old value is never read; only the new value, or its absence, decides
                    // what is written to the target.
                    var target = node.Target;
                    if (newValueOpt.IsSome)
                    {
                        // When a value is present it is written through the Eto binding, which
                        // resolves the property by name on the target.
                        bindableProperty.SetValue(target, newValueOpt.Item);
                        return null;
                    }
                    // When no value is present, reflection looks up the property on the target's
                    // runtime type to restore its default. This assumes the type has a property
                    // with that name.
                    var property = target.GetType().GetProperty(bindableProperty.Property);
                    // Passing true for inherit means a DefaultValueAttribute declared on an
                    // overridden base property is also found.
                    var attrs = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
                    if (attrs.Length > 0)
                    {
                        // The first DefaultValueAttribute wins. For example, a property marked
                        // DefaultValue(true) is reset to true.
                        property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                        return null;
                    }
                    // Without a DefaultValueAttribute, a value type gets its zero value (bool
                    // becomes false, int becomes 0) and a reference type gets null.
                    property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
                    return null;
                });
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Forms.IIndirectBinding<global::Eto.Drawing.Image>>.CreateAttributeData(valueEqual, updater),
                    targetPropertyName));
        }

        /// <summary>
        /// A single binding instance is shared by the registered name below and by
        /// ShowBorderUpdater, so both always refer to the same property name.
        /// </summary>
        internal static global::Eto.Forms.PropertyBinding<bool> ShowBorderBinding { get; } = new global::Eto.Forms.PropertyBinding<bool>("ShowBorder", true);

        internal static string ShowBorderName { get; } = ShowBorderBinding.Property;

        /// <summary>
        /// This uses the same apply-or-reset logic as the ItemImageBinding updater: set the new
        /// bool through the binding, or restore the DefaultValueAttribute value, or false.
        /// </summary>
        private static Unit ShowBorderUpdater(FSharpValueOption<bool> oldValueOpt, FSharpValueOption<bool> newValueOpt, IViewNode node)
        {
            var target = node.Target;
            if (newValueOpt.IsSome)
            {
                ShowBorderBinding.SetValue(target, newValueOpt.Item);
                return null;
            }
            var property = target.GetType().GetProperty(ShowBorderBinding.Property);
            var attrs = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (attrs.Length > 0)
            {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)attrs[0]).Value);
                return null;
            }
            property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            return null;
        }

        /// <summary>
        /// The small scalar definition hands over its value packed as a ulong. Only 1 decodes to
        /// true, and every other number decodes to false, so 0 gives false. A missing value stays
        /// missing and leads to a reset.
        /// </summary>
        private static Unit ShowBorderWrapped(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
        {
            var decoded = newValueOpt.IsSome
                ? FSharpValueOption<bool>.NewValueSome(newValueOpt.Item == 1UL)
                : FSharpValueOption<bool>.ValueNone;
            // The old value is passed as ValueNone because ShowBorderUpdater never reads it, which
            // saves decoding it.
            return ShowBorderUpdater(FSharpValueOption<bool>.ValueNone, decoded, node);
        }

        /// <summary>
        /// No comparison function is passed here; CreateAttributeData receives only the wrapped
        /// updater, and the property name comes from ShowBorderBinding.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ShowBorder { get; } =
            new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(
                        FuncConvert.FromFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>(ShowBorderWrapped)),
                    ShowBorderName));

        /// <summary>
        /// Detaches the previous handler and, if a callback is present, attaches a new one. Keeping
        /// one handler per node means the event never fires more than one dispatch per raise.
        /// </summary>
        private static Unit DropDownOpeningChangedUpdater(
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> oldValueOpt,
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> newValueOpt,
            IViewNode node)
        {
            var target = (global::Eto.Forms.DropDown)node.Target;
            // The delegate attached by an earlier update is looked up by event name on the node.
            // Without removing it, each update would stack another handler and the event would
            // dispatch one message per accumulated delegate.
            var eventDelegateToRemove = node.TryGetHandler<EventHandler<EventArgs>>("DropDownOpening");
            if (eventDelegateToRemove.IsSome)
                target.DropDownOpening -= eventDelegateToRemove.Item;
            if (newValueOpt.IsSome)
            {
                var callback = newValueOpt.Item;
                // The delegate captures the node and reads node.Target only when the event fires.
                // InvokeFast applies the curried callback to the DropDown and the args in one
                // call, and the resulting message goes to Dispatcher.dispatch.
                EventHandler<EventArgs> eventDelegate = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.DropDown, EventArgs>.InvokeFast(callback, (global::Eto.Forms.DropDown)node.Target, args));
                // The delegate is recorded on the node before being attached, so the next update
                // can find and detach exactly this instance.
                node.SetHandler<EventHandler<EventArgs>>("DropDownOpening", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventDelegate));
                target.DropDownOpening += eventDelegate;
            }
            else
            {
                // With no callback, nothing is reattached, and the stored handler entry for the
                // event is cleared.
                node.SetHandler<object>("DropDownOpening", FSharpValueOption<object>.ValueNone);
            }
            return null;
        }

        /// <summary>
        /// The comparison returns Different for every pair, because F# function values cannot be
        /// compared meaningfully, so a callback is never judged unchanged.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> DropDownOpening { get; } =
            new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>.CreateAttributeData(
                        FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>(
                            (a, b) => ScalarAttributeComparison.Different),
                        FuncConvert.FromFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>(DropDownOpeningChangedUpdater)),
                    "DropDownOpening"));

        /// <summary>
        /// Follows the same detach, record and attach sequence as the DropDownOpening updater,
        /// keyed by "DropDownClosed" on the node.
        /// </summary>
        private static Unit DropDownClosedChangedUpdater(
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> oldValueOpt,
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> newValueOpt,
            IViewNode node)
        {
            var target = (global::Eto.Forms.DropDown)node.Target;
            var eventDelegateToRemove = node.TryGetHandler<EventHandler<EventArgs>>("DropDownClosed");
            if (eventDelegateToRemove.IsSome)
                target.DropDownClosed -= eventDelegateToRemove.Item;
            if (newValueOpt.IsSome)
            {
                var callback = newValueOpt.Item;
                // The callback receives the DropDown read from node.Target at the moment the event
                // is raised, not the instance present when the handler was attached.
                EventHandler<EventArgs> eventDelegate = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.DropDown, EventArgs>.InvokeFast(callback, (global::Eto.Forms.DropDown)node.Target, args));
                node.SetHandler<EventHandler<EventArgs>>("DropDownClosed", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(eventDelegate));
                target.DropDownClosed += eventDelegate;
            }
            else
            {
                node.SetHandler<object>("DropDownClosed", FSharpValueOption<object>.ValueNone);
            }
            return null;
        }

        /// <summary>
        /// This is registered under the event name "DropDownClosed", and its comparison always
        /// returns Different, so any callback counts as changed.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>> DropDownClosed { get; } =
            new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>.CreateAttributeData(
                        FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>, ScalarAttributeComparison>(
                            (a, b) => ScalarAttributeComparison.Different),
                        FuncConvert.FromFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<EventArgs, object>>>, IViewNode, Unit>(DropDownClosedChangedUpdater)),
                    "DropDownClosed"));

        /// <summary>
        /// This uses the same handler swap for FormatItem, except that the delegate and callback
        /// take DropDownFormatEventArgs instead of plain EventArgs.
        /// </summary>
        private static Unit FormatItemChangedUpdater(
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>> oldValueOpt,
            FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>> newValueOpt,
            IViewNode node)
        {
            var target = (global::Eto.Forms.DropDown)node.Target;
            // The stored handler is looked up with the FormatItem-specific delegate type, matching
            // the type it was saved with below.
            var eventDelegateToRemove = node.TryGetHandler<EventHandler<global::Eto.Forms.DropDownFormatEventArgs>>("FormatItem");
            if (eventDelegateToRemove.IsSome)
                target.FormatItem -= eventDelegateToRemove.Item;
            if (newValueOpt.IsSome)
            {
                var callback = newValueOpt.Item;
                EventHandler<global::Eto.Forms.DropDownFormatEventArgs> eventDelegate = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<global::Eto.Forms.DropDown, global::Eto.Forms.DropDownFormatEventArgs>.InvokeFast(callback, (global::Eto.Forms.DropDown)node.Target, args));
                node.SetHandler<EventHandler<global::Eto.Forms.DropDownFormatEventArgs>>("FormatItem", FSharpValueOption<EventHandler<global::Eto.Forms.DropDownFormatEventArgs>>.NewValueSome(eventDelegate));
                target.FormatItem += eventDelegate;
            }
            else
            {
                node.SetHandler<object>("FormatItem", FSharpValueOption<object>.ValueNone);
            }
            return null;
        }

        /// <summary>
        /// FormatItem is registered like the other events: its comparison always returns Different,
        /// and FormatItemChangedUpdater does the handler swap.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>> FormatItem { get; } =
            new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>>.CreateAttributeData(
                        FuncConvert.FromFunc<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>, FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>, ScalarAttributeComparison>(
                            (a, b) => ScalarAttributeComparison.Different),
                        FuncConvert.FromFunc<FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>>, FSharpValueOption<FSharpFunc<global::Eto.Forms.DropDown, FSharpFunc<global::Eto.Forms.DropDownFormatEventArgs, object>>>, IViewNode, Unit>(FormatItemChangedUpdater)),
                    "FormatItem"));
    }
}
