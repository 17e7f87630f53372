/*
 * Builds a Fabulous widget description for an Eto LinkButton and defines how its attributes are
 * applied to the live control. The builder turns text, disabled text color and the click callback
 * into scalar attributes. It compiles font and cursor into widget attributes, then passes both
 * with the registered widget key to a WidgetBuilder. The LinkButton class supplies a compare and
 * an update callback for each scalar. The click update keeps the current delegate on the view node
 * so a later update can detach it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.FSharp.Core;
using EtoColor = Eto.Drawing.Color;
using EtoLinkButton = Eto.Forms.LinkButton;
using EtoPropertyBinding = Eto.Forms.PropertyBinding<Eto.Drawing.Color>;

namespace Fabulous.Eto
{
    using ScalarList = StackAllocatedCollections.StackList.StackList<ScalarAttribute>;
    using ClickHandler = FSharpFunc<EtoLinkButton, FSharpFunc<EventArgs, object>>;
    using LinkButtonWidget = Fabulous.Eto.LinkButton;

    [AutoOpen]
    public static class LinkButtonBuilders
    {
        public static WidgetBuilder<TMsg, ILinkButton> LinkButton<TMsg, TFont, TCursor>(
            [OptionalArgument] FSharpOption<string> text,
            [OptionalArgument] FSharpOption<EtoColor> disabledTextColor,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoLinkButton, FSharpFunc<EventArgs, TMsg>>> onClick,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TFont>> font,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TCursor>> cursor)
            where TFont : IFont
            where TCursor : ICursor
        {
            int widgetKey = LinkButtonWidget.WidgetKey;

            ScalarList scalars = ScalarList.empty();
            // A null FSharpOption is F# None, so an argument left out adds no attribute and leaves
            // that property unset.
            if (text != null)
            {
                scalars = ScalarList.add(ref scalars, new ScalarAttribute(TextControl.Text.Key, text.Value, 0ul));
            }
            if (disabledTextColor != null)
            {
                scalars = ScalarList.add(ref scalars, new ScalarAttribute(LinkButtonWidget.DisabledTextColor.Key, disabledTextColor.Value, 0ul));
            }
            if (onClick != null)
            {
                var clickFn = onClick.Value;
                // Wraps the TMsg-returning callback as one returning object, so the Click
                // attribute has a single type whatever the message type; InvokeFast applies the
                // curried function to sender and args in one call.
                ClickHandler handler = FuncConvert.FromFunc<EtoLinkButton, EventArgs, object>(
                    (sender, args) => FSharpFunc<EtoLinkButton, EventArgs>.InvokeFast<TMsg>(clickFn, sender, args));
                scalars = ScalarList.add(ref scalars, new ScalarAttribute(LinkButtonWidget.Click.Key, handler, 0ul));
            }

            // Font and cursor are nested builders that Compile turns into widget attributes; if
            // neither is given, an empty array is still passed as ValueSome.
            var widgetAttributes = new List<WidgetAttribute>();
            if (font != null)
            {
                widgetAttributes.Add(new WidgetAttribute(CommonControl.Font.Key, font.Value.Compile()));
            }
            if (cursor != null)
            {
                widgetAttributes.Add(new WidgetAttribute(Control.Cursor.Key, cursor.Value.Compile()));
            }

            // The tuple holds the scalars, the widget attributes and no collection attributes.
            return new WidgetBuilder<TMsg, ILinkButton>(
                widgetKey,
                (scalars,
                 FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgetAttributes.ToArray()),
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }

    /// This module implements a LinkButton control for Eto
    public static class LinkButton
    {
        /// Defines the underlying LinkButton widget
        public static int WidgetKey { get; } = Widgets.register<EtoLinkButton>();

        /// Defines the DisabledTextColor property
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<EtoColor> DisabledTextColor { get; } =
            Attributes.defineSimpleScalar<EtoColor>(
                "LinkButton_DisabledTextColor",
                FuncConvert.FromFunc<EtoColor, EtoColor, ScalarAttributeComparison>(CompareColors),
                FuncConvert.FromAction<FSharpValueOption<EtoColor>, FSharpValueOption<EtoColor>, IViewNode>(UpdateDisabledTextColor));

        /// <summary>
        /// Names the Eto property by string; UpdateDisabledTextColor sets values through this
        /// binding and reuses its Property name for reflection when resetting.
        /// </summary>
        internal static EtoPropertyBinding DisabledTextColorBinding { get; } = new EtoPropertyBinding(nameof(EtoLinkButton.DisabledTextColor));

        /// <summary>
        /// Key under which UpdateClick stores the attached delegate on the view node, so the next
        /// update can find and unsubscribe it.
        /// </summary>
        internal static string ClickHandlerKey { get; } = "Click";

        /// Defines the Click event
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ClickHandler> Click { get; } =
            Attributes.defineSimpleScalar<ClickHandler>(
                "LinkButton_Click",
                FuncConvert.FromFunc<ClickHandler, ClickHandler, ScalarAttributeComparison>((previous, next) => ScalarAttributeComparison.Different),
                FuncConvert.FromAction<FSharpValueOption<ClickHandler>, FSharpValueOption<ClickHandler>, IViewNode>(UpdateClick));

        /// <summary>
        /// Equal colors compare as Identical, so setting the same color again skips
        /// UpdateDisabledTextColor.
        /// </summary>
        private static ScalarAttributeComparison CompareColors(EtoColor a, EtoColor b)
        {
            if (a.Equals(b))
            {
                return ScalarAttributeComparison.Identical;
            }
            return ScalarAttributeComparison.Different;
        }

        private static void UpdateDisabledTextColor(FSharpValueOption<EtoColor> oldValueOpt, FSharpValueOption<EtoColor> newValueOpt, IViewNode node)
        {
            object target = node.Target;
            if (newValueOpt.IsSome)
            {
                DisabledTextColorBinding.SetValue(target, newValueOpt.Value);
                return;
            }

            // When the attribute is removed, the property falls back to a DefaultValueAttribute,
            // including an inherited one, if present.
            PropertyInfo property = target.GetType().GetProperty(DisabledTextColorBinding.Property);
            object[] defaults = Attribute.GetCustomAttributes(property, typeof(System.ComponentModel.DefaultValueAttribute), true);
            if (defaults.Length > 0)
            {
                property.SetValue(target, ((System.ComponentModel.DefaultValueAttribute)defaults[0]).Value);
                return;
            }

            // Without such an attribute, a value type such as Eto Color gets its default struct
            // value and a reference type gets null.
            property.SetValue(target, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
        }

        /// <summary>
        /// The Click definition always reports Different, so this runs on every update that carries
        /// a handler; detaching the stored delegate first keeps at most one subscribed.
        /// </summary>
        private static void UpdateClick(FSharpValueOption<ClickHandler> oldValueOpt, FSharpValueOption<ClickHandler> newValueOpt, IViewNode node)
        {
            var target = (EtoLinkButton)node.Target;

            FSharpValueOption<EventHandler<EventArgs>> previous = node.TryGetHandler<EventHandler<EventArgs>>(ClickHandlerKey);
            if (previous.IsSome)
            {
                target.Click -= previous.Value;
            }

            if (newValueOpt.IsNone)
            {
                // Clears the stored delegate so a later update does not try to detach it again.
                node.SetHandler<object>(ClickHandlerKey, FSharpValueOption<object>.ValueNone);
                return;
            }

            ClickHandler fn = newValueOpt.Value;
            // Reads node.Target when the click fires rather than using the captured target; the
            // callback's result is dispatched as a message from this node.
            EventHandler<EventArgs> handler = (sender, args) =>
                Dispatcher.dispatch<object>(node, FSharpFunc<EtoLinkButton, EventArgs>.InvokeFast<object>(fn, (EtoLinkButton)node.Target, args));
            // Stored before subscribing so the next call to UpdateClick can remove exactly this
            // delegate.
            node.SetHandler<EventHandler<EventArgs>>(ClickHandlerKey, FSharpValueOption<EventHandler<EventArgs>>.NewValueSome(handler));
            target.Click += handler;
        }
    }
}
