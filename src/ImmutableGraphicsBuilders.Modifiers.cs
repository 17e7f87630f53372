using System;
using System.Runtime.CompilerServices;
using Eto.Drawing;
using Microsoft.FSharp.Core;
using Fabulous;

namespace Fabulous.Eto
{

/// <summary>
/// These follow the same pattern as FormattedTextModifiers, limited to builders whose widget type
/// implements IGraphics. Each returns a new builder whose scalar list has one added entry.
/// </summary>
[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)][System.Serializable]public class GraphicsModifiers
{
        /// <summary>Gets or sets a value to determine whether to perform anti-aliasing when drawing graphics.</summary>
        /// <param name="antiAlias">The value to set.</param>
        public static WidgetBuilder<msg, a> antiAlias<msg, a>(WidgetBuilder<msg, a> @this, bool antiAlias) where a : IGraphics
        {
            var attribDef = Graphics.AntiAlias;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            // The bool is packed into the numeric slot as 1 for true and 0 for false, with no
            // boxed object. The enum modifiers below do the reverse: they box the value and leave
            // the number at 0.
            var attribute = new ScalarAttribute(attribDef.Key, null, antiAlias ? 1UL : 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Gets or sets the interpolation mode for drawing images.</summary>
        /// <param name="imageInterpolation">The value to set.</param>
        public static WidgetBuilder<msg, a> imageInterpolation<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.ImageInterpolation imageInterpolation) where a : IGraphics
        {
            var attribDef = Graphics.ImageInterpolation;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, imageInterpolation, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }

        /// <summary>Gets or sets a value to determine whether to smooth (shift by 0.5px) when rendering paths.</summary>
        /// <param name="pixelOffsetMode">The value to set.</param>
        public static WidgetBuilder<msg, a> pixelOffsetMode<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.PixelOffsetMode pixelOffsetMode) where a : IGraphics
        {
            var attribDef = Graphics.PixelOffsetMode;
            var attributes = @this.Attributes;
            var scalars = attributes.Item1;
            var attribute = new ScalarAttribute(attribDef.Key, pixelOffsetMode, 0UL);
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), attributes.Item2, attributes.Item3));
        }
}
}
