using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The attributes of a grid column. Each sets the Eto property of its name and, when removed,
    /// resets it the way CustomCell's properties do.
    /// </summary>
    public static class GridColumn
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.GridColumn>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> HeaderText { get; } = Property<string>("GridColumn", "HeaderText");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TextAlignment> HeaderTextAlignment { get; } = Property<TextAlignment>("GridColumn", "HeaderTextAlignment");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Resizable { get; } = Small("Resizable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> AutoSize { get; } = Small("AutoSize", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Sortable { get; } = Small("Sortable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Editable { get; } = Small("Editable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Visible { get; } = Small("Visible", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Expand { get; } = Small("Expand", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Width { get; } = Small("Width", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MinWidth { get; } = Small("MinWidth", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MaxWidth { get; } = Small("MaxWidth", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> DisplayIndex { get; } = Small("DisplayIndex", value => (int)value);

        internal static PropertyBinding<object> DataCellBinding { get; } = new PropertyBinding<object>("DataCell");

        /// <summary>
        /// The cell that shows the column's data. The same cell is diffed in place through its view
        /// node; a cell of another key is created and set, and a removed one clears the property.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition DataCell { get; } = Attributes.defineWidget(
            "GridColumn_DataCell",
            FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
                node.TreeContext.GetViewNode.Invoke(DataCellBinding.GetValue(node.Target)).ApplyDiff(in diff)),
            FuncConvert.FromAction<FSharpValueOption<global::Fabulous.Widget>, FSharpValueOption<global::Fabulous.Widget>, IViewNode>((_, newValueOpt, node) =>
            {
                object cell = null;
                if (newValueOpt.IsSome)
                {
                    var widget = newValueOpt.Item;
                    cell = WidgetDefinitionStore.get(widget.Key).CreateView.Invoke(Tuple.Create(widget, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                }
                DataCellBinding.SetValue(node.Target, cell);
            }));

        /// <summary>A scalar attribute "widget_property" that sets the property of that name.</summary>
        internal static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<T> Property<T>(string widget, string property) =>
            Attributes.defineSimpleScalar<T>(widget + "_" + property, CustomCell.ValueComparison<T>.Instance, new CustomCell.PropertyUpdater<T>(new PropertyBinding<T>(property)));

        private static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T> Small<T>(string property, Func<ulong, T> decode) => Small("GridColumn", property, decode);

        /// <summary>The same for a small scalar, whose number decode turns into the property's value.</summary>
        internal static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<T> Small<T>(string widget, string property, Func<ulong, T> decode)
        {
            var update = new CustomCell.PropertyUpdater<T>(new PropertyBinding<T>(property));
            return Attributes.defineSmallScalar<T>(widget + "_" + property, FuncConvert.FromFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>((_, value, node) =>
                update.Invoke(FSharpValueOption<T>.ValueNone, value.IsSome ? FSharpValueOption<T>.NewValueSome(decode(value.Item)) : FSharpValueOption<T>.ValueNone, node)));
        }
    }
}
