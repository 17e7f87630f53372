/*
 * Defines Fabulous scalar attributes for Eto widgets. ID and Style write a string property through
 * a PropertyBinding, while StyleChanged and StyleWithEvent attach a dispatching handler to the
 * widget's StyleChanged event. Each attribute pairs a comparison with an update callback that
 * receives the old and new optional values and the view node. Event handlers are stored on the
 * node under a key, so the next update can detach the previous handler before attaching a new one.
 * StyleWithEvent also writes the Style property from its value.
 */
using System;
using System.Reflection;
using Eto.Forms;
using Fabulous;
using Microsoft.FSharp.Core;
using EtoWidget = Eto.Widget;
using StyleChangedHandler = Microsoft.FSharp.Core.FSharpFunc<Eto.Widget, Microsoft.FSharp.Core.FSharpFunc<System.EventArgs, object>>;

namespace Fabulous.Eto
{
    public static class Widget
    {
        /// <summary>
        /// UpdateProperty uses the binding's Property name for reflection when it resets the
        /// property, so this name must match a property on the target type.
        /// </summary>
        private static readonly PropertyBinding<string> IdBinding = new PropertyBinding<string>("ID");
        private static readonly string IdName = "Widget_ID";
        private static readonly PropertyBinding<string> StyleBinding = new PropertyBinding<string>("Style");
        private static readonly string StyleName = "Widget_Style";
        /// <summary>
        /// This name serves both as the attribute key and as the node key for the stored handler.
        /// </summary>
        private static readonly string StyleWithEventName = "Widget_StyleWithEvent";

        /// <summary>
        /// The old value is ignored. The widget's ID is written only when CompareStrings reports
        /// Different.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> ID { get; } =
            Attributes.defineSimpleScalar<string>(
                IdName,
                FuncConvert.FromFunc<string, string, ScalarAttributeComparison>(CompareStrings),
                FuncConvert.FromFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>(
                    (oldValueOpt, newValueOpt, node) => UpdateProperty(IdBinding, newValueOpt, node)));

        /// Custom style for this control, to be used on supporting platforms
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Style { get; } =
            Attributes.defineSimpleScalar<string>(
                StyleName,
                FuncConvert.FromFunc<string, string, ScalarAttributeComparison>(CompareStrings),
                FuncConvert.FromFunc<FSharpValueOption<string>, FSharpValueOption<string>, IViewNode, Unit>(
                    (oldValueOpt, newValueOpt, node) => UpdateProperty(StyleBinding, newValueOpt, node)));

        /// Called when the style has changed
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<StyleChangedHandler> StyleChanged { get; } =
            Attributes.defineSimpleScalar<StyleChangedHandler>(
                "Widget_StyleChanged",
                FuncConvert.FromFunc<StyleChangedHandler, StyleChangedHandler, ScalarAttributeComparison>(
                    (previous, current) => ScalarAttributeComparison.Different),
                FuncConvert.FromFunc<FSharpValueOption<StyleChangedHandler>, FSharpValueOption<StyleChangedHandler>, IViewNode, Unit>(UpdateStyleChanged));

        /// Called when the style has changed
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<string, EventArgs>> StyleWithEvent { get; } =
            Attributes.defineSimpleScalar<ValueEventData<string, EventArgs>>(
                StyleWithEventName,
                FuncConvert.FromFunc<ValueEventData<string, EventArgs>, ValueEventData<string, EventArgs>, ScalarAttributeComparison>(
                    (previous, current) => ScalarAttributeComparison.Different),
                FuncConvert.FromFunc<FSharpValueOption<ValueEventData<string, EventArgs>>, FSharpValueOption<ValueEventData<string, EventArgs>>, IViewNode, Unit>(UpdateStyleWithEvent));

        /// <summary>
        /// Static string.Equals treats two nulls as equal and compares ordinally, so "a" and "A"
        /// give Different.
        /// </summary>
        private static ScalarAttributeComparison CompareStrings(string a, string b)
        {
            if (string.Equals(a, b))
            {
                return ScalarAttributeComparison.Identical;
            }
            return ScalarAttributeComparison.Different;
        }

        /// <summary>
        /// When a value is present it is set directly. When it is absent, the property is reset to
        /// its DefaultValueAttribute value if one exists, and otherwise to the type's default (null
        /// for string, zero for value types). Returning null yields F# unit.
        /// </summary>
        private static Unit UpdateProperty(PropertyBinding<string> binding, FSharpValueOption<string> newValueOpt, IViewNode node)
        {
            object target = node.Target;
            if (newValueOpt.IsSome)
            {
                binding.SetValue(target, newValueOpt.Value);
                return null;
            }

            PropertyInfo propertyInfo = target.GetType().GetProperty(binding.Property);
            // Passing true makes the lookup also consider attributes on inherited property
            // declarations.
            object[] defaults = Attribute.GetCustomAttributes(propertyInfo, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                propertyInfo.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return null;
            }

            // Activator.CreateInstance on a value type yields its zeroed default, so an int
            // property would become 0.
            propertyInfo.SetValue(target, propertyInfo.PropertyType.IsValueType ? Activator.CreateInstance(propertyInfo.PropertyType) : null);
            return null;
        }

        private static Unit UpdateStyleChanged(FSharpValueOption<StyleChangedHandler> oldValueOpt, FSharpValueOption<StyleChangedHandler> newValueOpt, IViewNode node)
        {
            EtoWidget target = (EtoWidget)node.Target;

            // The key "StyleChanged" differs from StyleWithEventName, so handlers from the two
            // attributes are tracked separately and can both be attached to the same event.
            FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>("StyleChanged");
            if (oldHandler.IsSome)
            {
                target.StyleChanged -= oldHandler.Value;
            }

            if (newValueOpt.IsNone)
            {
                // Clearing the stored handler means the next update finds nothing to detach.
                node.SetHandler<object>("StyleChanged", FSharpValueOption<object>.ValueNone);
                return null;
            }

            StyleChangedHandler fn = newValueOpt.Value;
            // Node.Target is read when the event fires, and the curried function is invoked with
            // the widget and the event args. The resulting message is dispatched through the node.
            EventHandler<EventArgs> handler = (sender, args) =>
                Dispatcher.dispatch<object>(node, FSharpFunc<EtoWidget, EventArgs>.InvokeFast<object>(fn, (EtoWidget)node.Target, args));
            node.SetHandler<EventHandler<EventArgs>>("StyleChanged", FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
            target.StyleChanged += handler;
            return null;
        }

        private static Unit UpdateStyleWithEvent(FSharpValueOption<ValueEventData<string, EventArgs>> oldValueOpt, FSharpValueOption<ValueEventData<string, EventArgs>> newValueOpt, IViewNode node)
        {
            EtoWidget target = (EtoWidget)node.Target;

            FSharpValueOption<EventHandler<EventArgs>> oldHandler = node.TryGetHandler<EventHandler<EventArgs>>(StyleWithEventName);
            if (oldHandler.IsSome)
            {
                target.StyleChanged -= oldHandler.Value;
            }

            if (newValueOpt.IsNone)
            {
                node.SetHandler<EventHandler<EventArgs>>(StyleWithEventName, FSharpValueOption<EventHandler<EventArgs>>.ValueNone);
                // Removing the attribute also resets Style to its default through UpdateProperty.
                return UpdateProperty(StyleBinding, FSharpValueOption<string>.ValueNone, node);
            }

            ValueEventData<string, EventArgs> data = newValueOpt.Value;
            // Style is set while no StyleWithEvent handler is attached: the old one was removed
            // above and the new one is added below, so this write cannot reach either handler.
            UpdateProperty(StyleBinding, FSharpValueOption<string>.NewValueSome(data.Value), node);

            // The handler captures this update's data, so it dispatches the message from the
            // current Event function.
            EventHandler<EventArgs> handler = (sender, args) =>
                Dispatcher.dispatch<object>(node, data.Event.Invoke(args));
            node.SetHandler<EventHandler<EventArgs>>(StyleWithEventName, FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
            target.StyleChanged += handler;
            return null;
        }
    }
}
