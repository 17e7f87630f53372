/*
 * Adds a palette setting to an indexed-bitmap widget builder and returns a new builder that
 * carries it as a scalar attribute.
 */
using System;
using Eto.Drawing;
using Fabulous;
using Fabulous.Eto;

namespace Fabulous.Eto
{
    [Serializable]
    public class IndexedBitmapModifiers
    {
        /// <summary>
        /// The palette of colors for the bitmap.
        /// </summary>
        public static WidgetBuilder<msg, a> palette<msg, a>(WidgetBuilder<msg, a> @this, global::Eto.Drawing.Palette palette) where a : IIndexedBitmap
        {
            // The palette is stored in the object slot, and the numeric slot is zero.
            var attribute = new ScalarAttribute(IndexedBitmap.Palette.Key, palette, 0UL);
            var (scalars, widgets, widgetCollections) = @this.Attributes;
            // The key and widget attributes are passed on unchanged; only the scalar list gets the
            // new entry.
            return new WidgetBuilder<msg, a>(@this.Key, (StackAllocatedCollections.StackList.StackList<ScalarAttribute>.add(ref scalars, attribute), widgets, widgetCollections));
        }
    }
}
