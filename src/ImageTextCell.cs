/*
 * Declares the attribute definitions of an Eto image-and-text cell and registers its widget key.
 * Alignment, selection and interpolation are public simple scalars, while the image and text
 * bindings sit in private fields reached through generic accessors.
 */
using Eto.Drawing;
using Eto.Forms;

namespace Fabulous.Eto
{
    /// <summary>The attributes of a cell that shows an image and text.</summary>
    public static class ImageTextCell
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.ImageTextCell>();

        /// <summary>
        /// Each key carries the ImageTextCell_ prefix, and the second string repeats the property
        /// name.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TextAlignment> TextAlignment { get; } = Definitions.Property<TextAlignment>("ImageTextCell_TextAlignment", "TextAlignment");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<VerticalAlignment> VerticalAlignment { get; } = Definitions.Property<VerticalAlignment>("ImageTextCell_VerticalAlignment", "VerticalAlignment");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<AutoSelectMode> AutoSelectMode { get; } = Definitions.Property<AutoSelectMode>("ImageTextCell_AutoSelectMode", "AutoSelectMode");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<ImageInterpolation> ImageInterpolation { get; } = Definitions.Property<ImageInterpolation>("ImageTextCell_ImageInterpolation", "ImageInterpolation");

        /// <summary>
        /// Private static fields are initialized once, so the accessors return one shared instance
        /// each rather than creating a definition per call.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<Image>> imageBinding = Definitions.Property<IIndirectBinding<Image>>("ImageTextCell_ImageBinding", "ImageBinding");
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<string>> textBinding = Definitions.Property<IIndirectBinding<string>>("ImageTextCell_TextBinding", "TextBinding");

        /// <summary>The type argument is not used: every call gives the one definition.</summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<Image>> ImageBinding<T>() => imageBinding;

        /// <summary>
        /// Ignores T as ImageBinding does: TextBinding&lt;int&gt;() and TextBinding&lt;string&gt;()
        /// return the same textBinding.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IIndirectBinding<string>> TextBinding<T>() => textBinding;
    }
}
