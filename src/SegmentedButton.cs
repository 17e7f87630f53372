/*
 * Defines how Fabulous drives an Eto SegmentedButton: it registers the widget type and builds the
 * attribute definitions that a view diff applies to a live button. The property attributes go
 * through DefineScalar, which pairs a comparison with an update function. UpdateProperty writes
 * the value through a PropertyBinding, or calls ResetToDefault when the attribute is removed.
 * UpdateEventHandler swaps Eto event handlers and keeps the current one on the view node under the
 * event's name. GetEvent adapts an Eto event to an F# event for the bindable-with-event
 * attributes. Static initializers run in textual order, so each binding and helper property must
 * stay above the properties that read it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using global::Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using EtoSegmentedButton = global::Eto.Forms.SegmentedButton;

namespace Fabulous.Eto
{
    public static class SegmentedButton
    {
        /// <summary>
        /// Registered once, on first use of the class; the returned key identifies this widget type
        /// in the Fabulous widget registry.
        /// </summary>
        public static int WidgetKey { get; } = Widgets.register<EtoSegmentedButton>();

        /// <summary>The button's segments: segmented items made from Startup.SegmentedItemFields.WidgetKey.</summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Items { get; } =
            Attributes.defineWidgetCollection<global::Eto.Forms.SegmentedItem>("SegmentedButton_Items", FuncConvert.FromFunc<object, System.Collections.ObjectModel.Collection<global::Eto.Forms.SegmentedItem>>(target => ((EtoSegmentedButton)target).Items));

        /// <summary>
        /// Must stay above SelectionModeName and SelectionMode, because their initializers read it
        /// and static properties are initialized top to bottom.
        /// </summary>
        internal static PropertyBinding<SegmentedSelectionMode> SelectionModeBinding { get; } =
            new PropertyBinding<SegmentedSelectionMode>("SelectionMode", true);

        internal static string SelectionModeName { get; } = SelectionModeBinding.Property;

        /// <summary>
        /// Modes are compared with ==, so a re-render with the same mode gives Identical and no
        /// property write. A removed attribute resets the property through ResetToDefault.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<SegmentedSelectionMode> SelectionMode { get; } =
            DefineScalar(
                SelectionModeName,
                FuncConvert.FromFunc<SegmentedSelectionMode, SegmentedSelectionMode, ScalarAttributeComparison>((a, b) =>
                    a == b ? ScalarAttributeComparison.Identical : ScalarAttributeComparison.Different),
                UpdateProperty(SelectionModeBinding));

        /// <summary>
        /// Each call builds its own binding and registers a new scalar definition with
        /// AttributeDefinitionStore, so callers get a distinct attribute per call rather than a
        /// shared one. Values are compared with F# generic equality.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<global::Eto.Forms.SegmentedItem>> SelectedItems<T>()
        {
            PropertyBinding<IEnumerable<global::Eto.Forms.SegmentedItem>> bindableProperty = new PropertyBinding<IEnumerable<global::Eto.Forms.SegmentedItem>>("SelectedItems", true);
            string propertyName = bindableProperty.Property;
            return DefineScalar(propertyName, StructuralComparison<IEnumerable<global::Eto.Forms.SegmentedItem>>(), UpdateProperty(bindableProperty));
        }

        internal static PropertyBinding<object> SelectedItemBinding { get; } = new PropertyBinding<object>("SelectedItem", true);

        internal static string SelectedItemName { get; } = SelectedItemBinding.Property;

        /// <summary>
        /// Does not replace the selected item. It reads the object currently held in SelectedItem,
        /// asks the tree context for that object's view node, and applies the child widget diff to
        /// that node.
        /// </summary>
        internal static FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ApplySelectedItemDiff { get; } =
            FuncConvert.FromFunc<WidgetDiff, IViewNode, Unit>((diff, node) =>
            {
                object value = SelectedItemBinding.GetValue(node.Target);
                ViewTreeContext treeContext = node.TreeContext;
                treeContext.GetViewNode.Invoke(value).ApplyDiff(ref diff);
                return null;
            });

        /// <summary>
        /// The first argument, the old value, is ignored. A removed widget resets SelectedItem. A
        /// present widget is built fresh from its registered definition and assigned.
        /// </summary>
        internal static FSharpFunc<T, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> UpdateSelectedWidget<T>()
        {
            return FuncConvert.FromFunc<T, FSharpValueOption<global::Fabulous.Widget>, IViewNode, Unit>((_, newValueOpt, node) =>
            {
                if (!newValueOpt.IsSome)
                {
                    ResetToDefault(node.Target, SelectedItemBinding.Property);
                    return null;
                }

                global::Fabulous.Widget widget = newValueOpt.Item;
                // The widget's key selects the definition that knows how to create its view. The
                // key must already be registered in WidgetDefinitionStore.
                WidgetDefinition definition = WidgetDefinitionStore.get(widget.Key);
                // This node is passed as ValueSome parent, so the new view is created in this
                // button's tree context.
                ValueTuple<IViewNode, object> created = definition.CreateView.Invoke(
                    new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(
                        widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node)));
                object view = created.Item2;
                object target = node.Target;
                // A definition can produce a null view. In that case the property is reset instead
                // of being set to null directly.
                if (view == null)
                {
                    ResetToDefault(target, SelectedItemBinding.Property);
                    return null;
                }

                SelectedItemBinding.SetValue(target, view);
                return null;
            });
        }

        /// <summary>
        /// T is fixed to the option-of-widget type, which gives the three-argument shape (old
        /// option, new option, node) that Attributes.defineWidget expects as its update function.
        /// </summary>
        internal static FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> UpdateSelectedItem { get; } =
            UpdateSelectedWidget<FSharpValueOption<global::Fabulous.Widget>>();

        /// <summary>
        /// Combines the two functions. ApplySelectedItemDiff updates an existing selected item in
        /// place, and UpdateSelectedItem creates and assigns a new one.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectedItem { get; } =
            Attributes.defineWidget(SelectedItemName, ApplySelectedItemDiff, UpdateSelectedItem);

        /// <summary>
        /// Like SelectedItems&lt;T&gt;, each call registers a new scalar attribute. The index
        /// sequences are compared with F# generic equality.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<int>> SelectedIndexes<T>()
        {
            PropertyBinding<IEnumerable<int>> bindableProperty = new PropertyBinding<IEnumerable<int>>("SelectedIndexes", true);
            string propertyName = bindableProperty.Property;
            return DefineScalar(propertyName, StructuralComparison<IEnumerable<int>>(), UpdateProperty(bindableProperty));
        }

        internal static PropertyBinding<int> SelectedIndexBinding { get; } = new PropertyBinding<int>("SelectedIndex", false);

        internal static string SelectedIndexName { get; } = SelectedIndexBinding.Property;

        /// <summary>
        /// Registered as a small scalar, so values reach the update as ulong options rather than
        /// ints. No custom comparison is supplied here, unlike the simple scalars built by
        /// DefineScalar.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> SelectedIndex { get; } =
            new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int>.CreateAttributeData(
                        FuncConvert.FromFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>((oldValueOpt, newValueOpt, node) =>
                        {
                            object target = node.Target;
                            if (newValueOpt.IsSome)
                            {
                                // The ulong is narrowed back to int for the Eto property. For
                                // example, a stored 2UL is written as SelectedIndex = 2.
                                SelectedIndexBinding.SetValue(target, (int)newValueOpt.Item);
                            }
                            else
                            {
                                // Removing the attribute puts the index back to its declared
                                // default, or to 0 if none is declared.
                                ResetToDefault(target, SelectedIndexBinding.Property);
                            }
                            return null;
                        }))),
                SelectedIndexName);

        /// <summary>
        /// Event attributes use AlwaysDifferent because handler functions cannot be usefully
        /// compared. Each update therefore re-runs UpdateEventHandler, which unsubscribes the
        /// previous delegate and subscribes a new one.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>> SelectedItemsChanged { get; } =
            DefineScalar(
                "SelectedItemsChanged",
                AlwaysDifferent<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>>(),
                UpdateEventHandler<EventArgs>(
                    "SelectedItemsChanged",
                    (button, handler) => button.SelectedItemsChanged += handler,
                    (button, handler) => button.SelectedItemsChanged -= handler));

        /// <summary>
        /// Same handler-swapping scheme as SelectedItemsChanged, bound to the
        /// SelectedIndexesChanged event.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>> SelectedIndexesChanged { get; } =
            DefineScalar(
                "SelectedIndexesChanged",
                AlwaysDifferent<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>>(),
                UpdateEventHandler<EventArgs>(
                    "SelectedIndexesChanged",
                    (button, handler) => button.SelectedIndexesChanged += handler,
                    (button, handler) => button.SelectedIndexesChanged -= handler));

        /// <summary>
        /// The only event here with its own argument type. The handler receives
        /// SegmentedItemClickEventArgs instead of plain EventArgs.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoSegmentedButton, FSharpFunc<SegmentedItemClickEventArgs, object>>> ItemClick { get; } =
            DefineScalar(
                "ItemClick",
                AlwaysDifferent<FSharpFunc<EtoSegmentedButton, FSharpFunc<SegmentedItemClickEventArgs, object>>>(),
                UpdateEventHandler<SegmentedItemClickEventArgs>(
                    "ItemClick",
                    (button, handler) => button.ItemClick += handler,
                    (button, handler) => button.ItemClick -= handler));

        /// <summary>
        /// Stored on the node under the name "SelectedIndexChanged", so that UpdateEventHandler can
        /// find this handler again and remove it.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>> SelectedIndexChanged { get; } =
            DefineScalar(
                "SelectedIndexChanged",
                AlwaysDifferent<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>>(),
                UpdateEventHandler<EventArgs>(
                    "SelectedIndexChanged",
                    (button, handler) => button.SelectedIndexChanged += handler,
                    (button, handler) => button.SelectedIndexChanged -= handler));

        /// <summary>
        /// The add and remove lambdas must target the same Eto event, or the handler stored on the
        /// node would never be detached.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>> SelectedItemChanged { get; } =
            DefineScalar(
                "SelectedItemChanged",
                AlwaysDifferent<FSharpFunc<EtoSegmentedButton, FSharpFunc<EventArgs, object>>>(),
                UpdateEventHandler<EventArgs>(
                    "SelectedItemChanged",
                    (button, handler) => button.SelectedItemChanged += handler,
                    (button, handler) => button.SelectedItemChanged -= handler));

        /// <summary>
        /// Pairs the SelectedItems value with its change event through
        /// Attributes.defineBindableWithEvent. GetEvent supplies an F# event that subscribes to the
        /// button's SelectedItemsChanged.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<global::Eto.Forms.SegmentedItem>, EventArgs>> SelectedItemsWithEvent { get; } =
            Attributes.defineBindableWithEvent<IEnumerable<global::Eto.Forms.SegmentedItem>, EventArgs>(
                "SelectedItems",
                GetEvent(
                    (button, handler) => button.SelectedItemsChanged += handler,
                    (button, handler) => button.SelectedItemsChanged -= handler));

        /// <summary>
        /// Same pattern for the index list, wired to SelectedIndexesChanged.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<IEnumerable<int>, EventArgs>> SelectedIndexesWithEvent { get; } =
            Attributes.defineBindableWithEvent<IEnumerable<int>, EventArgs>(
                "SelectedIndexes",
                GetEvent(
                    (button, handler) => button.SelectedIndexesChanged += handler,
                    (button, handler) => button.SelectedIndexesChanged -= handler));

        /// <summary>
        /// Single-index variant, wired to SelectedIndexChanged.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<int, EventArgs>> SelectedIndexWithEvent { get; } =
            Attributes.defineBindableWithEvent<int, EventArgs>(
                "SelectedIndex",
                GetEvent(
                    (button, handler) => button.SelectedIndexChanged += handler,
                    (button, handler) => button.SelectedIndexChanged -= handler));

        /// <summary>
        /// Registers the compare and update pair with AttributeDefinitionStore, which returns the
        /// key the definition wraps together with its name. Each call adds a new registration, so
        /// calls belong in static initializers or in the generic factory methods.
        /// </summary>
        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> DefineScalar<T>(
            string name,
            FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> compare,
            FSharpFunc<FSharpValueOption<T>, FSharpFunc<FSharpValueOption<T>, FSharpFunc<IViewNode, Unit>>> update)
        {
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T>.CreateAttributeData(compare, update)),
                name);
        }

        /// <summary>
        /// Returns Identical when F# generic equality holds, so the framework skips the update. Any
        /// other result is Different and triggers a write.
        /// </summary>
        private static FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> StructuralComparison<T>()
        {
            return FuncConvert.FromFunc<T, T, ScalarAttributeComparison>((a, b) =>
                LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<T>(a, b)
                    ? ScalarAttributeComparison.Identical
                    : ScalarAttributeComparison.Different);
        }

        /// <summary>
        /// Never reports Identical, so the update function runs on every diff in which the
        /// attribute is present.
        /// </summary>
        private static FSharpFunc<T, FSharpFunc<T, ScalarAttributeComparison>> AlwaysDifferent<T>()
        {
            return FuncConvert.FromFunc<T, T, ScalarAttributeComparison>((a, b) => ScalarAttributeComparison.Different);
        }

        /// <summary>
        /// The old value is not consulted. A present new value is written through the binding, and
        /// an absent one triggers a reflection reset.
        /// </summary>
        private static FSharpFunc<FSharpValueOption<T>, FSharpFunc<FSharpValueOption<T>, FSharpFunc<IViewNode, Unit>>> UpdateProperty<T>(PropertyBinding<T> bindableProperty)
        {
            return FuncConvert.FromFunc<FSharpValueOption<T>, FSharpValueOption<T>, IViewNode, Unit>((oldValueOpt, newValueOpt, node) =>
            {
                object target = node.Target;
                if (newValueOpt.IsSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    // unassign property, reassign default value
                    ResetToDefault(target, bindableProperty.Property);
                }
                return null;
            });
        }

        /// <summary>
        /// propertyName must name a public property on the target's runtime type, because the
        /// lookup uses GetType(). Only the first DefaultValueAttribute found is used.
        /// </summary>
        private static void ResetToDefault(object target, string propertyName)
        {
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // A DefaultValueAttribute found on the property, including inherited ones, takes
            // precedence over the type's zero value.
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }
            // With no declared default, value types get their zero instance (0 for int, the zero
            // member of an enum) and reference types get null.
            property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        }

        private static FSharpFunc<FSharpValueOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<TArgs, object>>>, FSharpFunc<FSharpValueOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<TArgs, object>>>, FSharpFunc<IViewNode, Unit>>> UpdateEventHandler<TArgs>(
            string eventName,
            Action<EtoSegmentedButton, EventHandler<TArgs>> addHandler,
            Action<EtoSegmentedButton, EventHandler<TArgs>> removeHandler)
        {
            return FuncConvert.FromFunc<FSharpValueOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<TArgs, object>>>, FSharpValueOption<FSharpFunc<EtoSegmentedButton, FSharpFunc<TArgs, object>>>, IViewNode, Unit>((_, newValueOpt, node) =>
            {
                EtoSegmentedButton target = (EtoSegmentedButton)node.Target;

                // The handler from the previous render is removed first. Without this step, every
                // render would add another subscription and one Eto event would dispatch several
                // messages.
                FSharpValueOption<EventHandler<TArgs>> oldHandler = node.TryGetHandler<EventHandler<TArgs>>(eventName);
                if (oldHandler.IsSome)
                {
                    removeHandler(target, oldHandler.Item);
                }

                if (!newValueOpt.IsSome)
                {
                    // Clears the stored entry as well as the subscription, so the next update does
                    // not try to remove a handler that is already detached.
                    node.SetHandler<object>(eventName, FSharpValueOption<object>.ValueNone);
                    return null;
                }

                FSharpFunc<EtoSegmentedButton, FSharpFunc<TArgs, object>> fn = newValueOpt.Item;
                // Reads node.Target when the event fires, not when the handler is built. It calls
                // the user function with the button and the event args, and passes the returned
                // message to Dispatcher.dispatch for this node.
                EventHandler<TArgs> handler = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<EtoSegmentedButton, TArgs>.InvokeFast<object>(fn, (EtoSegmentedButton)node.Target, args));
                // Stored before subscribing, so that the next update can always find this exact
                // delegate and remove it.
                node.SetHandler<EventHandler<TArgs>>(eventName, FSharpValueOption<EventHandler<TArgs>>.NewValueSome(handler));
                addHandler(target, handler);
                return null;
            });
        }

        /// <summary>
        /// Returns a factory that, given a button, builds an F# IEvent whose add and remove map
        /// onto the Eto event. The third function converts an F# (sender, args) callback into an
        /// EventHandler.
        /// </summary>
        private static FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>> GetEvent(
            Action<EtoSegmentedButton, EventHandler<EventArgs>> addHandler,
            Action<EtoSegmentedButton, EventHandler<EventArgs>> removeHandler)
        {
            return FuncConvert.FromFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>(target =>
            {
                EtoSegmentedButton button = (EtoSegmentedButton)target;
                return RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                    FuncConvert.FromAction<EventHandler<EventArgs>>(handler => addHandler(button, handler)),
                    FuncConvert.FromAction<EventHandler<EventArgs>>(handler => removeHandler(button, handler)),
                    FuncConvert.FromFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>(callback =>
                        new EventHandler<EventArgs>((sender, args) => FSharpFunc<object, EventArgs>.InvokeFast<Unit>(callback, sender, args))));
            });
        }
    }
}
