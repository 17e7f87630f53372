/*
 * Builds the description of a rich text area widget from F# optional arguments. Each scalar
 * argument that is supplied becomes a ScalarAttribute in a stack-allocated list. Each child
 * builder that is supplied is compiled and stored as a WidgetAttribute. Both sets are packed with
 * the rich text area's widget key into a WidgetBuilder that carries no collection attributes. An
 * omitted argument is None, which an F# option represents as null, so it adds nothing.
 */
using System.Collections.Generic;
using StackAllocatedCollections.StackList;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// Auto opens <c>RichTextArea</c> and
    /// <c>RichTextAreaBuilders</c> within program namespace
    /// to avoid fully qualified names
    /// </summary>
    [AutoOpen]
    public static class RichTextAreaBuilders
    {
        /// <summary>
        /// The five type parameters let any builder whose target implements the constrained font,
        /// family, typeface or cursor interface be passed. Attributes are appended in the order the
        /// checks appear below.
        /// </summary>
        public static WidgetBuilder<TMsg, IRichTextArea> CreateRichTextArea<TMsg, TSelectionFont, TSelectionFamily, TSelectionTypeface, TFont, TCursor>(
            [OptionalArgument] FSharpOption<string> text,
            [OptionalArgument] FSharpOption<global::Eto.Drawing.Color> selectionForeground,
            [OptionalArgument] FSharpOption<global::Eto.Drawing.Color> selectionBackground,
            [OptionalArgument] FSharpOption<bool> selectionBold,
            [OptionalArgument] FSharpOption<bool> selectionItalic,
            [OptionalArgument] FSharpOption<bool> selectionUnderline,
            [OptionalArgument] FSharpOption<bool> selectionStrikethrough,
            [OptionalArgument] FSharpOption<string> rtf,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TSelectionFont>> selectionFont,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TSelectionFamily>> selectionFamily,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TSelectionTypeface>> selectionTypeface,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TFont>> font,
            [OptionalArgument] FSharpOption<WidgetBuilder<TMsg, TCursor>> cursor)
            where TSelectionFont : IFont
            where TSelectionFamily : IFontFamily
            where TSelectionTypeface : IFontTypeface
            where TFont : IFont
            where TCursor : ICursor
        {
            int withKey = RichTextArea.WidgetKey;

            StackList<ScalarAttribute> attributes = StackList<ScalarAttribute>.empty();
            // The text attribute comes from the TextControl definition rather than RichTextArea.
            // Like other reference values, it goes in the object slot and leaves the numeric slot
            // at 0.
            if (text != null)
            {
                var attribDef = TextControl.Text;
                // The add call takes the list by ref and also returns it. Assigning the result
                // back keeps each addition.
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, text.Value, 0ul));
            }
            if (selectionForeground != null)
            {
                var attribDef = RichTextArea.SelectionForeground;
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, selectionForeground.Value, 0ul));
            }
            if (selectionBackground != null)
            {
                var attribDef = RichTextArea.SelectionBackground;
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, selectionBackground.Value, 0ul));
            }
            if (selectionBold != null)
            {
                var attribDef = RichTextArea.SelectionBold;
                // Booleans go in the numeric slot with a null object slot: true is stored as 1 and
                // false as 0. Some false therefore still adds an attribute with value 0, while an
                // omitted argument adds none.
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, null, selectionBold.Value ? 1ul : 0ul));
            }
            if (selectionItalic != null)
            {
                var attribDef = RichTextArea.SelectionItalic;
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, null, selectionItalic.Value ? 1ul : 0ul));
            }
            if (selectionUnderline != null)
            {
                var attribDef = RichTextArea.SelectionUnderline;
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, null, selectionUnderline.Value ? 1ul : 0ul));
            }
            if (selectionStrikethrough != null)
            {
                var attribDef = RichTextArea.SelectionStrikethrough;
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, null, selectionStrikethrough.Value ? 1ul : 0ul));
            }
            if (rtf != null)
            {
                var attribDef = RichTextArea.Rtf;
                // Rtf and text are independent arguments, so passing both adds two separate
                // attributes.
                attributes = StackList<ScalarAttribute>.add(ref attributes, new ScalarAttribute(attribDef.Key, rtf.Value, 0ul));
            }

            // Child widgets go in an ordinary heap list because each entry holds the compiled
            // result of another builder.
            var subWidgets = new List<WidgetAttribute>();
            if (selectionFont != null)
            {
                var attribDef = RichTextArea.SelectionFont;
                // Compile runs here, so every child builder is turned into its widget description
                // when this builder is created.
                subWidgets.Add(new WidgetAttribute(attribDef.Key, selectionFont.Value.Compile()));
            }
            if (selectionFamily != null)
            {
                var attribDef = RichTextArea.SelectionFamily;
                subWidgets.Add(new WidgetAttribute(attribDef.Key, selectionFamily.Value.Compile()));
            }
            if (selectionTypeface != null)
            {
                var attribDef = RichTextArea.SelectionTypeface;
                subWidgets.Add(new WidgetAttribute(attribDef.Key, selectionTypeface.Value.Compile()));
            }
            if (font != null)
            {
                // The font and cursor keys come from the CommonControl and Control definitions,
                // not from RichTextArea.
                var attribDef = CommonControl.Font;
                subWidgets.Add(new WidgetAttribute(attribDef.Key, font.Value.Compile()));
            }
            if (cursor != null)
            {
                var attribDef = Control.Cursor;
                subWidgets.Add(new WidgetAttribute(attribDef.Key, cursor.Value.Compile()));
            }

            // The sub-widget slot is always ValueSome. When no child builders are supplied, it
            // wraps an empty array rather than ValueNone. The collection slot is always ValueNone.
            return new WidgetBuilder<TMsg, IRichTextArea>(
                withKey,
                (attributes,
                 FSharpValueOption<WidgetAttribute[]>.NewValueSome(subWidgets.ToArray()),
                 FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));
        }
    }
}
