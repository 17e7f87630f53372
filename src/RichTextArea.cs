/*
 * Declares the attribute definitions of an Eto rich text area: RTF text and selection colors as
 * simple scalars, four selection style flags as small scalars built by the Flag helper, and the
 * selection font, family and typeface as child widgets.
 */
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

        /// <summary>
        /// Keys carry the RichTextArea_ prefix, as Flag's keys do.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Rtf { get; } = Definitions.Property<string>("RichTextArea_Rtf", "Rtf");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> SelectionForeground { get; } = Definitions.Property<Color>("RichTextArea_SelectionForeground", "SelectionForeground");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Color> SelectionBackground { get; } = Definitions.Property<Color>("RichTextArea_SelectionBackground", "SelectionBackground");
        /// <summary>
        /// Flag uses none of this class's static fields, so these initializers give the same result
        /// in any order.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionBold { get; } = Flag("SelectionBold");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionItalic { get; } = Flag("SelectionItalic");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionUnderline { get; } = Flag("SelectionUnderline");
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> SelectionStrikethrough { get; } = Flag("SelectionStrikethrough");

        /// <summary>Children made with FontWidget's, FontFamilyWidget's and FontTypefaceWidget's keys.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionFont { get; } = Definitions.Child("RichTextArea_SelectionFont", "SelectionFont");
        /// <summary>
        /// Family and typeface are children of their own beside SelectionFont, each with its own
        /// key.
        /// </summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionFamily { get; } = Definitions.Child("RichTextArea_SelectionFamily", "SelectionFamily");
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition SelectionTypeface { get; } = Definitions.Child("RichTextArea_SelectionTypeface", "SelectionTypeface");

        /// <summary>
        /// The property string serves twice: Flag("SelectionBold") gives the key
        /// RichTextArea_SelectionBold and a PropertyBinding on SelectionBold, wrapped in TextBox's
        /// BoolBindingUpdater.
        /// </summary>
        private static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Flag(string property) =>
            Attributes.defineSmallScalar<bool>("RichTextArea_" + property, new TextBox.BoolBindingUpdater(new PropertyBinding<bool>(property)));
    }
}
