using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    [AutoOpen]
    public static class ExpanderBuilders
    {
        /// <summary>Creates an expander widget</summary>
        public static WidgetBuilder<TMsg, IExpander> CreateExpander<TMsg, THeader, TContextMenu, TContent, TCursor>(
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, THeader>> header,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TContent>> content,
            [OptionalArgument] FSharpOption<bool> expanded,
            [OptionalArgument] FSharpOption<FSharpFunc<bool, FSharpFunc<EventArgs, TMsg>>> onExpandedChanged,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TContextMenu>> contextMenu,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TCursor>> cursor)
            where THeader : IControl
            where TContextMenu : IContextMenu
            where TContent : IControl
            where TCursor : ICursor
        {
            int key = Expander.WidgetKey;
            StackAllocatedCollections.StackList.StackList<ScalarAttribute> scalars =
                StackAllocatedCollections.StackList.StackList<ScalarAttribute>.empty();
            ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ValueEventData<bool, EventArgs>> expandedDefinition =
                Expander.ExpandedWithEvent;

            ValueEventData<bool, EventArgs> expandedData = ValueEventData.create<bool, EventArgs>(
                expanded,
                OptionModule.Map<FSharpFunc<bool, FSharpFunc<EventArgs, TMsg>>, FSharpFunc<bool, FSharpFunc<EventArgs, object>>>(
                    FSharpFunc<FSharpFunc<bool, FSharpFunc<EventArgs, TMsg>>, FSharpFunc<bool, FSharpFunc<EventArgs, object>>>.FromConverter(BoxHandler<TMsg>),
                    onExpandedChanged));

            FSharpOption<WidgetAttribute>[] attrs = new FSharpOption<WidgetAttribute>[]
            {
                ToWidgetAttribute(Expander.Header, header),
                ToWidgetAttribute(Panel.ContextMenu, contextMenu),
                ToWidgetAttribute(Panel.Content, content),
                ToWidgetAttribute(Control.Cursor, cursor)
            };

            WidgetAttribute[] chosen = ArrayModule.Choose(
                FSharpFunc<FSharpOption<WidgetAttribute>, FSharpOption<WidgetAttribute>>.FromConverter(x => x),
                attrs);

            return new WidgetBuilder<TMsg, IExpander>(
                key,
                (
                    StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(
                        ref scalars,
                        new ScalarAttribute(expandedDefinition.Key, expandedData, 0ul)),
                    FSharpValueOption<WidgetAttribute[]>.NewValueSome(chosen),
                    FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone
                ));
        }

        private static FSharpFunc<bool, FSharpFunc<EventArgs, object>> BoxHandler<TMsg>(
            FSharpFunc<bool, FSharpFunc<EventArgs, TMsg>> handler)
        {
            return FSharpFunc<bool, FSharpFunc<EventArgs, object>>.FromConverter(value =>
                FSharpFunc<EventArgs, object>.FromConverter(args =>
                    FSharpFunc<bool, EventArgs>.InvokeFast<TMsg>(handler, value, args)));
        }

        private static FSharpOption<WidgetAttribute> ToWidgetAttribute<TMsg, TMarker>(
            WidgetAttributeDefinitions.WidgetAttributeDefinition definition,
            FSharpOption<WidgetBuilder<TMsg, TMarker>> builder)
        {
            return OptionModule.Map(
                FSharpFunc<WidgetBuilder<TMsg, TMarker>, WidgetAttribute>.FromConverter(
                    widget => new WidgetAttribute(definition.Key, widget.Compile())),
                builder);
        }
    }
}
