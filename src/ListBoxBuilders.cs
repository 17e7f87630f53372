/*
 * Builds an F# widget description for an Eto list box from optional arguments. Each supplied image
 * binding or activation handler becomes a scalar attribute on a stack-allocated list. Each
 * supplied context menu, font or cursor builder is compiled into a widget attribute. The result
 * pairs the list box widget key with those scalars and widget attributes and sets no collection
 * attributes.
 */
namespace Fabulous.Eto
{
    using System;
    using global::Eto.Forms;
    using Fabulous;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Collections;
    using ScalarStack = global::StackAllocatedCollections.StackList.StackList<global::Fabulous.ScalarAttribute>;
    using EtoImage = global::Eto.Drawing.Image;
    using EtoListBox = global::Eto.Forms.ListBox;
    using ListBoxModule = global::Fabulous.Eto.ListBox;
    using CommonControlModule = global::Fabulous.Eto.CommonControl;
    using ControlModule = global::Fabulous.Eto.Control;

    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    public static class ListBoxBuilders
    {
        /// <summary>
        /// A null option means the attribute is left off, so a call with no arguments yields a
        /// builder with no scalars and an empty widget array.
        /// </summary>
        public static WidgetBuilder<msg, IListBox> ListBox<msg, contextMenu, font, cursor>(
            [OptionalArgument] FSharpOption<IIndirectBinding<EtoImage>> itemImageBinding,
            [OptionalArgument] FSharpOption<IIndirectBinding<EtoImage>> imageBinding,
            [OptionalArgument] FSharpOption<FSharpFunc<EtoListBox, FSharpFunc<EventArgs, msg>>> onActivated,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, contextMenu>> contextMenuBuilder,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, font>> fontBuilder,
            [OptionalArgument] FSharpOption<WidgetBuilder<msg, cursor>> cursorBuilder)
            where contextMenu : IContextMenu
            where font : IFont
            where cursor : ICursor
        {
            int widgetKey = ListBoxModule.WidgetKey;

            ScalarStack scalars = ScalarStack.empty();
            // F# None is null at runtime, so these checks pick out the supplied arguments. Each
            // add returns the grown stack, which is assigned back to scalars.
            if (itemImageBinding != null)
            {
                scalars = ScalarStack.add(ref scalars, new ScalarAttribute(ListBoxModule.ItemImageBinding<object>().Key, itemImageBinding.Value, 0UL));
            }
            if (imageBinding != null)
            {
                scalars = ScalarStack.add(ref scalars, new ScalarAttribute(ListBoxModule.ImageBinding<object>().Key, imageBinding.Value, 0UL));
            }
            if (onActivated != null)
            {
                FSharpFunc<EtoListBox, FSharpFunc<EventArgs, msg>> handler = onActivated.Value;
                // The curried handler returns msg. It is wrapped in an equivalent curried function
                // returning object, so it can be stored under the activation key whatever msg is.
                // Calling the wrapper with a list box and event args calls the original handler
                // with both and returns its message as object.
                FSharpFunc<EtoListBox, FSharpFunc<EventArgs, object>> boxedHandler =
                    FSharpFunc<EtoListBox, FSharpFunc<EventArgs, object>>.FromConverter(
                        listBox => FSharpFunc<EventArgs, object>.FromConverter(
                            args => FSharpFunc<EtoListBox, EventArgs>.InvokeFast<msg>(handler, listBox, args)));
                scalars = ScalarStack.add(ref scalars, new ScalarAttribute(ListBoxModule.Activated.Key, boxedHandler, 0UL));
            }

            // A slot holds a compiled child only when its builder was given. Otherwise it is null,
            // which is None.
            FSharpOption<WidgetAttribute>[] optionalWidgets = new FSharpOption<WidgetAttribute>[]
            {
                contextMenuBuilder == null ? null : FSharpOption<WidgetAttribute>.Some(new WidgetAttribute(ListBoxModule.ContextMenu.Key, contextMenuBuilder.Value.Compile())),
                fontBuilder == null ? null : FSharpOption<WidgetAttribute>.Some(new WidgetAttribute(CommonControlModule.Font.Key, fontBuilder.Value.Compile())),
                cursorBuilder == null ? null : FSharpOption<WidgetAttribute>.Some(new WidgetAttribute(ControlModule.Cursor.Key, cursorBuilder.Value.Compile()))
            };

            // Choose with the identity function drops the None slots and unwraps the rest in
            // context menu, font, cursor order. If only a font is given, the result has one
            // element.
            WidgetAttribute[] widgets = ArrayModule.Choose<FSharpOption<WidgetAttribute>, WidgetAttribute>(
                FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>.FromConverter(x => x),
                optionalWidgets);

            // ValueNone for the collection part means no collection attributes are attached.
            return new WidgetBuilder<msg, IListBox>(
                widgetKey,
                (scalars,
                 FSharpValueOption<WidgetAttribute[]>.NewValueSome(widgets),
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
