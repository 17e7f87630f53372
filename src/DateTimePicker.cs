/*
 * Supplies the attribute definitions a Fabulous view tree uses to drive an Eto DateTimePicker.
 * Each scalar attribute pairs a comparer with an updater, registered in AttributeDefinitionStore
 * through DefineScalar. When a diff finds a change, the updater writes the new value through a
 * PropertyBinding; when the attribute is gone, it resets the property by reflection to its
 * DefaultValue or its type's default. ShowBorder is stored as a small ulong scalar. ValueChanged
 * keeps its Eto handler on the view node so the old subscription can be detached before a new one
 * is attached.
 */
using System;
using System.Reflection;
using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using EtoDateTimePicker = global::Eto.Forms.DateTimePicker;

namespace Fabulous.Eto
{
    /// <summary>
    /// Represents a control that allows a user to pick a date value and a time value, and to display the value with a formatted string.
    /// </summary>
    public static class DateTimePicker
    {
        /// Defines the always present key attribute, if missing, view is forced to be created
        public static int WidgetKey { get; } = Widgets.register<EtoDateTimePicker>();

        /// <summary>
        /// Static property initializers run in textual order, so this binding must stay above
        /// MinDatePropertyName and MinDate, which read it during type initialization.
        /// </summary>
        internal static PropertyBinding<DateTime> MinDateBinding { get; } = new PropertyBinding<DateTime>("MinDate", true);

        internal static string MinDatePropertyName { get; } = MinDateBinding.Property;

        /// <summary>
        /// DateTime.Equals compares ticks only, so a UTC and a Local value with the same ticks
        /// count as Identical and trigger no update.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> MinDate { get; } =
            DefineScalar<DateTime>(
                MinDatePropertyName,
                new ScalarComparer<DateTime>((oldValue, newValue) => DateTime.Equals(oldValue, newValue)),
                new BindingUpdater<DateTime>(MinDateBinding));

        internal static PropertyBinding<DateTime> MaxDateBinding { get; } = new PropertyBinding<DateTime>("MaxDate", true);

        internal static string MaxDatePropertyName { get; } = MaxDateBinding.Property;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime> MaxDate { get; } =
            DefineScalar<DateTime>(
                MaxDatePropertyName,
                new ScalarComparer<DateTime>((oldValue, newValue) => DateTime.Equals(oldValue, newValue)),
                new BindingUpdater<DateTime>(MaxDateBinding));

        /// <summary>
        /// The type parameter is not used. Each call builds its own binding and registers a
        /// separate definition with the store, unlike the cached definitions around it.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTime?> Value<T>()
        {
            var bindableProperty = new PropertyBinding<DateTime?>("Value", true);
            string propName = bindableProperty.Property;
            // F# generic equality on the boxed nullable treats two nulls as equal, and a null and
            // a date as different.
            return DefineScalar<DateTime?>(
                propName,
                new ScalarComparer<DateTime?>((oldValue, newValue) => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(oldValue, newValue)),
                new BindingUpdater<DateTime?>(bindableProperty));
        }

        internal static PropertyBinding<DateTimePickerMode> ModeBinding { get; } = new PropertyBinding<DateTimePickerMode>("Mode", true);

        internal static string ModePropertyName { get; } = ModeBinding.Property;

        /// <summary>
        /// Enum values are compared directly with ==.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<DateTimePickerMode> Mode { get; } =
            DefineScalar<DateTimePickerMode>(
                ModePropertyName,
                new ScalarComparer<DateTimePickerMode>((oldValue, newValue) => oldValue == newValue),
                new BindingUpdater<DateTimePickerMode>(ModeBinding));

        internal static PropertyBinding<Color> TextColorBinding { get; } = new PropertyBinding<Color>("TextColor", true);

        internal static string TextColorPropertyName { get; } = TextColorBinding.Property;

        /// <summary>
        /// Color goes through F# generic equality, which falls back to the struct's Equals.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> TextColor { get; } =
            DefineScalar<Color>(
                TextColorPropertyName,
                new ScalarComparer<Color>((oldValue, newValue) => LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(oldValue, newValue)),
                new BindingUpdater<Color>(TextColorBinding));

        internal static PropertyBinding<bool> ShowBorderBinding { get; } = new PropertyBinding<bool>("ShowBorder", true);

        internal static string ShowBorderPropertyName { get; } = ShowBorderBinding.Property;

        /// <summary>
        /// A small scalar carries the bool as a ulong inside the attribute store, and
        /// ShowBorderUpdater decodes that number back to a bool.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> ShowBorder { get; } =
            new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(
                AttributeDefinitionStore.registerSmallScalar(
                    ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>.CreateAttributeData(new ShowBorderUpdater())),
                ShowBorderPropertyName);

        /// <summary>
        /// Functions cannot be compared, so this comparer reports every pair as Different, and the
        /// handler is rebuilt whenever the attribute is diffed.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>> ValueChanged { get; } =
            DefineScalar<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>>(
                "DateTimePicker_ValueChanged",
                new ScalarComparer<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>>((oldValue, newValue) => false),
                new ValueChangedUpdater());

        /// <summary>
        /// The framework receives GetValueChangedEvent so it can obtain the control's ValueChanged
        /// as an F# event for any target.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<DateTime?, EventArgs>> ValueWithEvent { get; } =
            Attributes.defineEventValueWithStaticChanger<DateTime?, EventArgs>(
                "DateTimePicker_ValueWithEvent",
                FSharpFunc<object, IEvent<EventHandler<EventArgs>, EventArgs>>.FromConverter(GetValueChangedEvent));

        /// <summary>
        /// Registers the comparer and updater pair with the store. The returned key and the name
        /// together form the definition, and the key is what the view tree uses to look the
        /// attribute up.
        /// </summary>
        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue> DefineScalar<TValue>(
            string name,
            FSharpFunc<TValue, FSharpFunc<TValue, ScalarAttributeComparison>> compare,
            FSharpFunc<FSharpValueOption<TValue>, FSharpFunc<FSharpValueOption<TValue>, FSharpFunc<IViewNode, Unit>>> updateNode)
        {
            return new ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue>(
                AttributeDefinitionStore.registerScalar(
                    ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TValue>.CreateAttributeData(compare, updateNode)),
                name);
        }

        /// <summary>
        /// This undoes a setting that was removed by setting the property back to a default. If the
        /// property has a DefaultValue attribute, the value it carries is what gets assigned.
        /// </summary>
        private static void ResetToDefault(object target, string propertyName)
        {
            // The lookup uses the runtime type of the control, so properties declared on derived
            // Eto types are found too.
            PropertyInfo property = target.GetType().GetProperty(propertyName);
            // Passing true for inherit also picks up a DefaultValue attribute declared on an
            // overridden base property.
            object[] dvAttributes = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (dvAttributes.Length > 0)
            {
                // Only the first DefaultValue attribute found is applied.
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)dvAttributes[0]).Value);
                return;
            }
            // Value types get a zeroed instance: DateTime becomes DateTime.MinValue and bool
            // becomes false. For DateTime? the Activator call yields null, because an empty
            // nullable boxes to null.
            property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        }

        /// <summary>
        /// Wraps Eto's ValueChanged in an F# IEvent built from three functions: one subscribes a
        /// handler, one unsubscribes it, and one turns a curried F# callback into an EventHandler.
        /// </summary>
        private static IEvent<EventHandler<EventArgs>, EventArgs> GetValueChangedEvent(object target)
        {
            var control = (EtoDateTimePicker)target;
            return Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<EventHandler<EventArgs>, EventArgs>(
                FSharpFunc<EventHandler<EventArgs>, Unit>.FromConverter(handler =>
                {
                    control.ValueChanged += handler;
                    // Returning null is how C# produces F#'s unit value.
                    return null;
                }),
                FSharpFunc<EventHandler<EventArgs>, Unit>.FromConverter(handler =>
                {
                    control.ValueChanged -= handler;
                    return null;
                }),
                FSharpFunc<FSharpFunc<object, FSharpFunc<EventArgs, Unit>>, EventHandler<EventArgs>>.FromConverter(callback =>
                    new EventHandler<EventArgs>((sender, args) => FSharpFunc<object, EventArgs>.InvokeFast(callback, sender, args))));
        }

        /// <summary>
        /// Adapts a plain bool predicate into the curried comparison the store expects. The
        /// OptimizedClosures base lets F# call it with both arguments at once, without first
        /// building a partial application.
        /// </summary>
        [Serializable]
        internal sealed class ScalarComparer<TValue> : OptimizedClosures.FSharpFunc<TValue, TValue, ScalarAttributeComparison>
        {
            private readonly Func<TValue, TValue, bool> areEqual;

            internal ScalarComparer(Func<TValue, TValue, bool> areEqual)
            {
                this.areEqual = areEqual;
            }

            public override ScalarAttributeComparison Invoke(TValue oldValue, TValue newValue)
            {
                // Only two results are possible here: equal values yield Identical and anything
                // else yields Different.
                if (areEqual(oldValue, newValue))
                {
                    return ScalarAttributeComparison.Identical;
                }
                return ScalarAttributeComparison.Different;
            }
        }

        /// <summary>
        /// Pushes a scalar attribute onto the node's target control through the stored binding. The
        /// old value is ignored.
        /// </summary>
        [Serializable]
        internal sealed class BindingUpdater<TValue> : OptimizedClosures.FSharpFunc<FSharpValueOption<TValue>, FSharpValueOption<TValue>, IViewNode, Unit>
        {
            private readonly PropertyBinding<TValue> bindableProperty;

            internal BindingUpdater(PropertyBinding<TValue> bindableProperty)
            {
                this.bindableProperty = bindableProperty;
            }

            public override Unit Invoke(FSharpValueOption<TValue> oldValueOpt, FSharpValueOption<TValue> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                // ValueSome means the attribute is present in the new view, so its value is
                // written. ValueNone means it was removed, so the property is reset instead of
                // keeping the stale value.
                if (newValueOpt.IsValueSome)
                {
                    bindableProperty.SetValue(target, newValueOpt.Item);
                }
                else
                {
                    ResetToDefault(target, bindableProperty.Property);
                }
                // Returning null is how C# produces F#'s unit value.
                return null;
            }
        }

        [Serializable]
        internal sealed class ShowBorderUpdater : OptimizedClosures.FSharpFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>
        {
            public override Unit Invoke(FSharpValueOption<ulong> oldValueOpt, FSharpValueOption<ulong> newValueOpt, IViewNode node)
            {
                object target = node.Target;
                if (newValueOpt.IsValueSome)
                {
                    // The stored number is decoded so that 1 becomes true and any other value
                    // becomes false.
                    ShowBorderBinding.SetValue(target, newValueOpt.Item == 1UL);
                }
                else
                {
                    // When the attribute is removed, the border falls back to the property's
                    // DefaultValue, or to false if there is none.
                    ResetToDefault(target, ShowBorderBinding.Property);
                }
                return null;
            }
        }

        [Serializable]
        internal sealed class ValueChangedUpdater : OptimizedClosures.FSharpFunc<
            FSharpValueOption<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>>,
            FSharpValueOption<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>>,
            IViewNode,
            Unit>
        {
            public override Unit Invoke(
                FSharpValueOption<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>> oldValueOpt,
                FSharpValueOption<FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>>> newValueOpt,
                IViewNode node)
            {
                // The cast assumes the node was created for this widget, whose target is an Eto
                // DateTimePicker.
                var target = (EtoDateTimePicker)node.Target;

                // The handler saved under "ValueChanged" by the previous run is detached first.
                // Without this, each update would stack another subscription and the message would
                // be dispatched several times.
                FSharpValueOption<EventHandler<EventArgs>> existingHandler = node.TryGetHandler<EventHandler<EventArgs>>("ValueChanged");
                if (existingHandler.IsValueSome)
                {
                    target.ValueChanged -= existingHandler.Item;
                }

                if (newValueOpt.IsValueNone)
                {
                    // Clears the stored handler so that a later update has nothing stale to
                    // detach.
                    node.SetHandler<object>("ValueChanged", FSharpValueOption<object>.ValueNone);
                    return null;
                }

                FSharpFunc<EtoDateTimePicker, FSharpFunc<EventArgs, object>> f = newValueOpt.Item;
                // The handler reads node.Target when the event fires, rather than using the
                // captured target. It passes the message returned by f, with the event args, to
                // Dispatcher.dispatch for this node.
                EventHandler<EventArgs> handler = (sender, args) =>
                    Dispatcher.dispatch<object>(node, FSharpFunc<EtoDateTimePicker, EventArgs>.InvokeFast(f, (EtoDateTimePicker)node.Target, args));
                // The handler is stored before it is subscribed, so the next update can find it
                // and detach it.
                node.SetHandler<EventHandler<EventArgs>>("ValueChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));

                target.ValueChanged += handler;
                return null;
            }
        }
    }
}
