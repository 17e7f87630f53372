using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static class Panel
    {
        internal static PropertyBinding<object> ContentBinding { get; } = new PropertyBinding<object>("Content");

        /// <summary>
        /// The panel's single child. The same child is diffed in place through its view node; a new
        /// one is created and set, and a removed one resets the property.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Content { get; } = Attributes.defineWidget(
            "Panel_Content",
            FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
                node.TreeContext.GetViewNode.Invoke(ContentBinding.GetValue(node.Target)).ApplyDiff(in diff)),
            FuncConvert.FromAction<FSharpValueOption<global::Fabulous.Widget>, FSharpValueOption<global::Fabulous.Widget>, IViewNode>((_, newValueOpt, node) =>
            {
                object content = null;
                if (newValueOpt.IsSome)
                {
                    var widget = newValueOpt.Item;
                    content = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                }
                ContentBinding.SetValue(node.Target, content);
            }));
    }
}
