using Eto.Drawing;
using Eto.Forms;

namespace Fabulous.Eto
{
    /// <summary>The attributes of a cell that shows an image and text.</summary>
    public static class ImageTextCell
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ImageTextCell>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TextAlignment> TextAlignment { get; } = GridColumn.Property<TextAlignment>("ImageTextCell", "TextAlignment");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<VerticalAlignment> VerticalAlignment { get; } = GridColumn.Property<VerticalAlignment>("ImageTextCell", "VerticalAlignment");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<AutoSelectMode> AutoSelectMode { get; } = GridColumn.Property<AutoSelectMode>("ImageTextCell", "AutoSelectMode");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ImageInterpolation> ImageInterpolation { get; } = GridColumn.Property<ImageInterpolation>("ImageTextCell", "ImageInterpolation");

        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<Image>> imageBinding = GridColumn.Property<IIndirectBinding<Image>>("ImageTextCell", "ImageBinding");
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<string>> textBinding = GridColumn.Property<IIndirectBinding<string>>("ImageTextCell", "TextBinding");

        /// <summary>The type argument is not used: every call gives the one definition.</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<Image>> ImageBinding<T>() => imageBinding;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<string>> TextBinding<T>() => textBinding;
    }
}
