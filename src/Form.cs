/*
 * Builds the widget description of an Eto form from two optional inputs: a title becomes a scalar
 * attribute and a content builder is compiled into a widget attribute, both passed to a
 * WidgetBuilder under the key that Form registers.
 */
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    using ScalarList = StackAllocatedCollections.StackList.StackList<ScalarAttribute>;

    [AutoOpen]
    public static class FormBuilders
    {
        /// <summary>A form, such as the application's main form, with an optional title and content.</summary>
        public static WidgetBuilder<msg, IForm> Form<msg, content>(
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, content>> contentView = null,
            [OptionalArgument] FSharpOption<string> title = null)
            where content : IControl
        {
            ScalarList scalars = ScalarList.empty();
            // F# None is represented as null, so a missing title adds nothing to the scalar list.
            if (title != null)
            {
                scalars = ScalarList.add(ref scalars, Window.Title.WithValue(title.Value));
            }
            var widgetAttributes = new List<WidgetAttribute>();
            if (contentView != null)
            {
                widgetAttributes.Add(new WidgetAttribute(Panel.Content.Key, contentView.Value.Compile()));
            }
            // Without content the builder still carries ValueSome of an empty array, not
            // ValueNone; it never has collection attributes.
            return new WidgetBuilder<msg, IForm>(
                Fabulous.Eto.Form.WidgetKey,
                (scalars,
                 FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgetAttributes.ToArray()),
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }

    public static class Form
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.Form>();
    }
}
