/*
 * Extension methods that set date-time picker properties on a WidgetBuilder whose marker
 * implements IDateTimePicker. Every method turns its argument into one ScalarAttribute keyed by a
 * DateTimePicker attribute definition. It then splits the builder's Attributes into scalar
 * attributes, widget attributes and widget collections, appends the new scalar to the first, and
 * returns a builder with the same Key. The two value overloads also adapt a typed change callback
 * so that it returns object, storing value and callback together in one attribute.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{
    public static class DateTimePickerModifiers
    {
        public static WidgetBuilder<msg, marker> minDate<msg, marker>(this WidgetBuilder<msg, marker> @this, DateTime minDate) where marker : IDateTimePicker
        {
            // The DateTime goes in the object slot, boxed, and the numeric slot is left at 0;
            // minDate, maxDate, mode and the textColor overloads all follow this layout.
            var attribValue = new ScalarAttribute(DateTimePicker.MinDate.Key, minDate, 0UL);
            // Only the scalar list is changed; widget attributes and widget collections are passed
            // through unchanged.
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            // The StackList add result becomes the scalar part of the returned builder, with the
            // original Key, so chained modifiers keep adding to the same list.
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> maxDate<msg, marker>(this WidgetBuilder<msg, marker> @this, DateTime maxDate) where marker : IDateTimePicker
        {
            // maxDate follows the same layout as minDate, under its own key.
            var attribValue = new ScalarAttribute(DateTimePicker.MaxDate.Key, maxDate, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> mode<msg, marker>(this WidgetBuilder<msg, marker> @this, global::Eto.Forms.DateTimePickerMode mode) where marker : IDateTimePicker
        {
            // The Eto DateTimePickerMode enum value is boxed into the object slot.
            var attribValue = new ScalarAttribute(DateTimePicker.Mode.Key, mode, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> textColor<msg, marker>(this WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Color textColor) where marker : IDateTimePicker
        {
            var attribValue = new ScalarAttribute(DateTimePicker.TextColor.Key, textColor, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> textColor<msg, marker>(this WidgetBuilder<msg, marker> @this, float red, float green, float blue, float alpha) where marker : IDateTimePicker
        {
            // The Color is built from the four float components first, so only the resulting Color
            // is stored under TextColor, like the overload that takes a Color directly.
            var color = new global::Eto.Drawing.Color(red, green, blue, alpha);
            var attribValue = new ScalarAttribute(DateTimePicker.TextColor.Key, color, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> textColor<msg, marker>(this WidgetBuilder<msg, marker> @this, global::Eto.Drawing.Color color, float? alpha) where marker : IDateTimePicker
        {
            // The existing color and the optional alpha go to the matching Eto Color constructor,
            // and its result is what is stored.
            var newColor = new global::Eto.Drawing.Color(color, alpha);
            var attribValue = new ScalarAttribute(DateTimePicker.TextColor.Key, newColor, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> textColor<msg, marker>(this WidgetBuilder<msg, marker> @this, object controlObject, float red, float green, float blue, float alpha) where marker : IDateTimePicker
        {
            // The control object and components are passed unchanged to that Color constructor
            // overload.
            var color = new global::Eto.Drawing.Color(controlObject, red, green, blue, alpha);
            var attribValue = new ScalarAttribute(DateTimePicker.TextColor.Key, color, 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> showBorder<msg, marker>(this WidgetBuilder<msg, marker> @this, bool showBorder) where marker : IDateTimePicker
        {
            // The flag is stored in the numeric slot and the object slot stays null, so
            // showBorder(true) yields (ShowBorder key, null, 1) and showBorder(false) yields
            // (ShowBorder key, null, 0).
            var attribValue = new ScalarAttribute(DateTimePicker.ShowBorder.Key, null, showBorder ? 1UL : 0UL);
            var (attribs, widgetAttribs, widgets) = @this.Attributes;
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> value<msg, marker>(
            this WidgetBuilder<msg, marker> @this,
            [OptionalArgument] FSharpOption<DateTime?> value,
            [OptionalArgument] FSharpOption<FSharpFunc<DateTime?, FSharpFunc<EventArgs, msg>>> onValueChanged) where marker : IDateTimePicker
        {
            // The callback is curried as DateTime? then EventArgs then msg, and the shared
            // value-event data handles messages as object. boxMsg wraps a callback f so that x,
            // then ev, calls f(x)(ev) and upcasts the msg result.
            var boxMsg = FSharpFunc<FSharpFunc<DateTime?, FSharpFunc<EventArgs, msg>>, FSharpFunc<DateTime?, FSharpFunc<EventArgs, object>>>.FromConverter(
                e => FSharpFunc<DateTime?, FSharpFunc<EventArgs, object>>.FromConverter(
                    x => FSharpFunc<EventArgs, object>.FromConverter(ev => e.Invoke(x).Invoke(ev))));

            // OptionModule.Map applies boxMsg only when onValueChanged is Some, so None stays
            // None. The value option is passed on exactly as given.
            var eventData = ValueEventData.create<DateTime?, EventArgs>(value, OptionModule.Map(boxMsg, onValueChanged));
            // The value and its change callback share one attribute under ValueWithEvent rather
            // than being set as two separate attributes.
            var attribValue = new ScalarAttribute(DateTimePicker.ValueWithEvent.Key, eventData, 0UL);

            var (attribs, widgetAttribs, widgets) = @this.Attributes;

            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }

        public static WidgetBuilder<msg, marker> value<msg, marker>(
            this WidgetBuilder<msg, marker> @this,
            DateTime value,
            [OptionalArgument] FSharpOption<FSharpFunc<DateTime?, FSharpFunc<EventArgs, msg>>> onValueChanged) where marker : IDateTimePicker
        {
            // This is the same boxing adapter as in the optional-value overload.
            var boxMsg = FSharpFunc<FSharpFunc<DateTime?, FSharpFunc<EventArgs, msg>>, FSharpFunc<DateTime?, FSharpFunc<EventArgs, object>>>.FromConverter(
                e => FSharpFunc<DateTime?, FSharpFunc<EventArgs, object>>.FromConverter(
                    x => FSharpFunc<EventArgs, object>.FromConverter(ev => e.Invoke(x).Invoke(ev))));

            // The plain DateTime is wrapped as Some of a nullable DateTime, so this overload
            // produces event data of the same type as the optional overload.
            var eventData = ValueEventData.create<DateTime?, EventArgs>(FSharpOption<DateTime?>.Some(new DateTime?(value)), OptionModule.Map(boxMsg, onValueChanged));
            var attribValue = new ScalarAttribute(DateTimePicker.ValueWithEvent.Key, eventData, 0UL);

            var (attribs, widgetAttribs, widgets) = @this.Attributes;

            // As in every modifier here, the new attribute is appended to the scalar list and the
            // widget parts are left as they were.
            return new WidgetBuilder<msg, marker>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref attribs, attribValue), widgetAttribs, widgets));
        }
    }
}
