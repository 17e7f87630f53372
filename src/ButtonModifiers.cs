/*
 * Builds up a button widget description by adding attribute entries to a builder rather than
 * changing a control. Every public modifier wraps its argument in a ScalarAttribute keyed by a
 * Button attribute key and passes it to AddScalarAttribute, which returns a new builder with the
 * same key and one more scalar. The size-like overloads first convert their input to an Eto Size,
 * so each overload stores the same kind of value under its key. Width and height are kept in the
 * numeric slot with no boxed object, and the click handler is stored boxed once its message type
 * has been erased.
 */
using System;
using Fabulous;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public class ButtonModifiers
	{
        /// <summary>
        /// Deconstructs the builder's three attribute collections and adds the new scalar to the
        /// scalars list only. It then rebuilds the builder with the original key and the widget and
        /// widget-collection lists unchanged.
        /// </summary>
        private static WidgetBuilder<msg, a> AddScalarAttribute<msg, a>(WidgetBuilder<msg, a> @this, ScalarAttribute attribute)
        {
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.@add(ref scalars, attribute), widgets, widgetCollections));
        }

        /// <summary>
        /// Erases the message type by wrapping the curried handler in a two-argument function that
        /// returns object, so a handler for any msg can be stored under the single Click key. The
        /// button and the event args are passed through unchanged.
        /// </summary>
        private static FSharpFunc<global::Eto.Forms.Button, FSharpFunc<EventArgs, object>> BoxMessage<msg>(FSharpFunc<global::Eto.Forms.Button, FSharpFunc<EventArgs, msg>> onClick) =>
            FuncConvert.FromFunc<global::Eto.Forms.Button, EventArgs, object>((button, args) => (object)onClick.Invoke(button).Invoke(args));

        public static WidgetBuilder<msg, a> image<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Image image) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Image.Key, (object)image, 0ul));
        public static WidgetBuilder<msg, a> imagePosition<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Forms.ButtonImagePosition imagePosition) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.ImagePosition.Key, (object)imagePosition, 0ul));
        public static WidgetBuilder<msg, a> minimumSize<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Size minimumSize) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.MinimumSize.Key, (object)minimumSize, 0ul));
        /// <summary>
        /// Converts the width and height pair to a Size, so this overload stores the same value as
        /// passing that Size directly; for example, 80 and 24 give Size(80, 24).
        /// </summary>
        public static WidgetBuilder<msg, a> minimumSize<msg,a>(WidgetBuilder<msg, a> @this, int width, int height) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.MinimumSize.Key, (object)new global::Eto.Drawing.Size(width, height), 0ul));
        public static WidgetBuilder<msg, a> minimumSize<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Point point) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.MinimumSize.Key, (object)new global::Eto.Drawing.Size(point), 0ul));
        public static WidgetBuilder<msg, a> minimumSize<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.SizeF size) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.MinimumSize.Key, (object)new global::Eto.Drawing.Size(size), 0ul));
        public static WidgetBuilder<msg, a> size<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Size size) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Size.Key, (object)size, 0ul));
        public static WidgetBuilder<msg, a> size<msg,a>(WidgetBuilder<msg, a> @this, int width, int height) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Size.Key, (object)new global::Eto.Drawing.Size(width, height), 0ul));
        public static WidgetBuilder<msg, a> size<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Point point) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Size.Key, (object)new global::Eto.Drawing.Size(point), 0ul));
        public static WidgetBuilder<msg, a> size<msg,a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.SizeF size) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Size.Key, (object)new global::Eto.Drawing.Size(size), 0ul));
        /// <summary>
        /// Packs the width into the attribute's numeric field as a ulong and leaves the value
        /// object null; for example, 120 is stored as 120ul.
        /// </summary>
        public static WidgetBuilder<msg, a> width<msg,a>(WidgetBuilder<msg, a> @this, int width) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Width.Key, (object)null, (ulong)width));
        public static WidgetBuilder<msg, a> height<msg,a>(WidgetBuilder<msg, a> @this, int height) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Height.Key, (object)null, (ulong)height));
        public static WidgetBuilder<msg, a> onClick<msg,a>(WidgetBuilder<msg, a> @this, Microsoft.FSharp.Core.FSharpFunc<global::Eto.Forms.Button, Microsoft.FSharp.Core.FSharpFunc<global::System.EventArgs, msg>> onClick) where a:IButton => AddScalarAttribute(@this, new ScalarAttribute(Button.Click.Key, (object)BoxMessage(onClick), 0ul));
    }
}
