/*
 * Registers Eto's TabPage under the name TabPage and defines its Text and Image properties and its
 * Click event.
 */
using System;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>A page of a tab control; its content and context menu are Panel's.</summary>
    public static class TabPage
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TabPage>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Text { get; } = Definitions.Property<string>("TabPage_Text", "Text");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Image> Image { get; } = Definitions.Property<global::Eto.Drawing.Image>("TabPage_Image", "Image");

        /// <summary>
        /// The two lambdas attach and detach a handler on the page's Click event. The attribute's
        /// value is a curried function from the page and EventArgs to a message object.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<global::Eto.Forms.TabPage, FSharpFunc<EventArgs, object>>> Click { get; } =
            Definitions.Event<global::Eto.Forms.TabPage, EventArgs>("TabPage_Click", (page, handler) => page.Click += handler, (page, handler) => page.Click -= handler);
    }
}
