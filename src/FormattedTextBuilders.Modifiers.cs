using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{

/// <summary>
/// Static helpers that each return a new WidgetBuilder with one more attribute. The a :
/// IFormattedText constraint limits them to builders of formatted-text widgets. Only the scalar
/// list (Item1) changes; the builder's Key, Item2 and Item3 pass through unchanged.
/// </summary>
[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)][System.Serializable]public class FormattedTextModifiers
{
        /// <summary>Describes how text should wrap when it does not fit horizontally on a single line and is trimmed.</summary>
        /// <param name="wrap">The WrapMode value to set.</param>
        public static WidgetBuilder<msg, a> wrap<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.FormattedTextWrapMode wrap) where a : IFormattedText
        {
            var attribDef = FormattedText.Wrap;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            // The enum is boxed into the object slot and the numeric slot is left at 0. The
            // antiAlias modifier does the opposite, putting its value in the numeric slot.
            var attribute = new ScalarAttribute(attribDef.Key, (object)wrap, 0UL);
            // add receives the local scalars variable by ref, and its result becomes the new
            // builder's scalar list. Each call appends another entry, and nothing here drops an
            // earlier entry with the same key.
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Describes how text should be trimmed when it does not fit.</summary>
        /// <param name="trimming">The TrimMode value to set.</param>
        public static WidgetBuilder<msg, a> trimming<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.FormattedTextTrimming trimming) where a : IFormattedText
        {
            var attribDef = FormattedText.Trimming;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)trimming, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Gets or sets the alignment to use when drawing text. See AlignmentFlags for more information.</summary>
        /// <param name="alignment">The Align value to set.</param>
        public static WidgetBuilder<msg, a> alignment<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.FormattedTextAlignment alignment) where a : IFormattedText
        {
            var attribDef = FormattedText.Alignment;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)alignment, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Allows modifying the text</summary>
        /// <param name="text">The Text value to set.</param>
        public static WidgetBuilder<msg, a> text<msg, a>(WidgetBuilder<msg, a> @this, string text) where a : IFormattedText
        {
            var attribDef = FormattedText.Text;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            // A null text is boxed as a null object; no check is made here.
            var attribute = new ScalarAttribute(attribDef.Key, (object)text, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Maximum width the total line may extend to before wrapping or trimming the text</summary>
        /// <param name="maximumWidth">The MaximumWidth value to set.</param>
        public static WidgetBuilder<msg, a> maximumWidth<msg, a>(WidgetBuilder<msg, a> @this, float maximumWidth) where a : IFormattedText
        {
            var attribDef = FormattedText.MaximumWidth;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)maximumWidth, 0UL);
            // maximumWidth and maximumHeight write their own keys, separate from the MaximumSize
            // key used by the three maximumSize overloads.
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Maximum height to fill before ignoring trimming or wrapping</summary>
        /// <param name="maximumHeight">The MaximumHeight value to set.</param>
        public static WidgetBuilder<msg, a> maximumHeight<msg, a>(WidgetBuilder<msg, a> @this, float maximumHeight) where a : IFormattedText
        {
            var attribDef = FormattedText.MaximumHeight;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)maximumHeight, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Maximum size to fill before applying trimming or wrapping.</summary>
        /// <param name="maximumSize">The MaximumSize value to set.</param>
        public static WidgetBuilder<msg, a> maximumSize<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.SizeF maximumSize) where a : IFormattedText
        {
            var attribDef = FormattedText.MaximumSize;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)maximumSize, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Maximum size to fill before applying trimming or wrapping.</summary>
        /// <param name="width">The width to set.</param>
        /// <param name="height">The height to set.</param>
        public static WidgetBuilder<msg, a> maximumSize<msg, a>(WidgetBuilder<msg, a> @this, float width, float height) where a : IFormattedText
        {
            var attribDef = FormattedText.MaximumSize;
            // For example, width 200 and height 50 store SizeF(200, 50). This uses the same key as
            // the SizeF overload, so the two forms are interchangeable.
            var attribValue = new global::Eto.Drawing.SizeF(width, height);
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)attribValue, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Maximum size to fill before applying trimming or wrapping.</summary>
        /// <param name="point">The point to set.</param>
        public static WidgetBuilder<msg, a> maximumSize<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.PointF point) where a : IFormattedText
        {
            var attribDef = FormattedText.MaximumSize;
            // The point's X becomes the width and its Y the height, so PointF(120, 40) stores a
            // 120 by 40 size.
            var attribValue = new global::Eto.Drawing.SizeF(point);
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, (object)attribValue, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Gets or sets the brush to use when drawing text and fonts, when using DrawText(Graphics,PointF,FormattedText) or DrawText(Graphics,PointF,Font,Brush,String) methods that do not take a brush.</summary>
        /// <param name="foregroundBrush">The ForegroundBrush value to set.</param>
        public static WidgetBuilder<msg, a> foregroundBrush<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Brush foregroundBrush) where a : IFormattedText
        {
            var attribDef = FormattedText.ForegroundBrush;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            // Brush is a reference type, so the attribute holds the same instance the caller
            // passed.
            var attribute = new ScalarAttribute(attribDef.Key, (object)foregroundBrush, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Allows settings the font for a portion of text using the convenience FormattedText methods</summary>
        /// <param name="font">The Font value to set.</param>
        public static WidgetBuilder<msg, a> font<msg, a, TFont>(WidgetBuilder<msg, a> @this, WidgetBuilder<msg, TFont> font) where a : IFormattedText where TFont : IFont
        {
            var attribDef = FormattedText.Font;
            // The font is a nested widget rather than a scalar. Its builder is compiled at this
            // call and stored as a widget attribute under the Font key.
            return @this.AddWidget(new WidgetAttribute(attribDef.Key, font.Compile()));
        }
}
}
