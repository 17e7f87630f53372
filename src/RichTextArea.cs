using System;
using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The attributes of a rich text area. Its text, font and cursor are those of TextControl,
    /// CommonControl and Control.
    /// </summary>
    public static class RichTextArea
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.RichTextArea>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Rtf { get; } = GridColumn.Property<string>("RichTextArea", "Rtf");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> SelectionForeground { get; } = GridColumn.Property<Color>("RichTextArea", "SelectionForeground");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> SelectionBackground { get; } = GridColumn.Property<Color>("RichTextArea", "SelectionBackground");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionBold { get; } = Flag("SelectionBold");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionItalic { get; } = Flag("SelectionItalic");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionUnderline { get; } = Flag("SelectionUnderline");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionStrikethrough { get; } = Flag("SelectionStrikethrough");

        /// <summary>Children made with FontWidget's, FontFamilyWidget's and FontTypefaceWidget's keys.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionFont { get; } = Child("RichTextArea", "SelectionFont");
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionFamily { get; } = Child("RichTextArea", "SelectionFamily");
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionTypeface { get; } = Child("RichTextArea", "SelectionTypeface");

        private static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Flag(string property) =>
            Attributes.defineSmallScalar<bool>("RichTextArea_" + property, new TextBox.BoolBindingUpdater(new PropertyBinding<bool>(property)));

        /// <summary>
        /// A child widget "widget_property" set as the property of that name. The same child is
        /// diffed in place through its view node; a child of another key is created and set, and a
        /// removed one clears the property.
        /// </summary>
        internal static WidgetAttributeDefinitions.WidgetAttributeDefinition Child(string widget, string property)
        {
            var binding = new PropertyBinding<object>(property);
            return Attributes.defineWidget(
                widget + "_" + property,
                FuncConvert.FromAction<WidgetDiff, IViewNode>((diff, node) =>
                    node.TreeContext.GetViewNode.Invoke(binding.GetValue(node.Target)).ApplyDiff(in diff)),
                FuncConvert.FromAction<FSharpValueOption<global::Fabulous.Widget>, FSharpValueOption<global::Fabulous.Widget>, IViewNode>((_, newValueOpt, node) =>
                {
                    object child = null;
                    if (newValueOpt.IsSome)
                    {
                        var created = newValueOpt.Item;
                        child = WidgetDefinitionStore.get(created.Key).CreateView.Invoke(Tuple.Create(created, node.TreeContext, FSharpValueOption<IViewNode>.NewValueSome(node))).Item2;
                    }
                    binding.SetValue(node.Target, child);
                }));
        }
    }
}
