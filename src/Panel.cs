using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    public static class Panel
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.Panel>();

        internal static PropertyBinding<object> ContentBinding { get; } = new PropertyBinding<object>("Content");

        /// <summary>
        /// The panel's single child. The same child is diffed in place through its view node; a new
        /// one is created and set, and a removed one resets the property.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Content { get; } = DefineChild("Panel_Content", ContentBinding);

        public static WidgetAttributeDefinitions.WidgetAttributeDefinition ContextMenu { get; } = DefineChild("Panel_ContextMenu", new PropertyBinding<object>("ContextMenu"));

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Padding> Padding { get; } = Layouts.DefineProperty<global::Eto.Drawing.Padding>("Panel_Padding", "Padding");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.Size> MinimumSize { get; } = Layouts.DefineProperty<global::Eto.Drawing.Size>("Panel_MinimumSize", "MinimumSize");

        internal static WidgetAttributeDefinitions.WidgetAttributeDefinition DefineChild(string name, PropertyBinding<object> binding) => Attributes.defineWidget(
            name,
            FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
                node.TreeContext.GetViewNode.Invoke(binding.GetValue(node.Target)).ApplyDiff(in diff)),
            FuncConvert.FromAction<FSharpValueOption<global::Fabulous.Widget>, FSharpValueOption<global::Fabulous.Widget>, IViewNode>((_, newValueOpt, node) =>
            {
                object content = null;
                if (newValueOpt.IsSome)
                {
                    var widget = newValueOpt.Item;
                    content = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(new Tuple<global::Fabulous.Widget, ViewTreeContext, FSharpValueOption<IViewNode>>(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                }
                binding.SetValue(node.Target, content);
            }));
    }
}
