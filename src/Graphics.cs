using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The attributes of a graphics object. Each sets the Eto property of its name; a removed value
    /// resets it to its declared default.
    /// </summary>
    public static class Graphics
    {
        /// <summary>Eto draws a graphics object on an image: each view draws on a bitmap of its own.</summary>
        public static int WidgetKey { get; } = Widgets.register(FuncConvert.FromFunc<Unit, global::Eto.Drawing.Graphics>(_ => new global::Eto.Drawing.Graphics(new Bitmap(1, 1, PixelFormat.Format32bppRgba))));

        /// <summary>A small scalar: the modifier sends the flag as 1 or 0.</summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> AntiAlias { get; } = Definitions.Small("Graphics_AntiAlias", "AntiAlias", value => value == 1UL);

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.ImageInterpolation> ImageInterpolation { get; } = Definitions.Property<global::Eto.Drawing.ImageInterpolation>("Graphics_ImageInterpolation", "ImageInterpolation");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<global::Eto.Drawing.PixelOffsetMode> PixelOffsetMode { get; } = Definitions.Property<global::Eto.Drawing.PixelOffsetMode>("Graphics_PixelOffsetMode", "PixelOffsetMode");
    }
}
