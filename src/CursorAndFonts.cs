using System.Linq;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    // Keys for the child widgets that control slots hold (Control.Cursor, font slots). Eto's cursor
    // and font types have no parameterless constructor, and none of them has a settable property,
    // so each child is the platform's default. The holders are not named after the Eto types, so
    // that they don't shadow Cursor or Font inside this namespace.

    public static class CursorWidget
    {
        public static int WidgetKey { get; } = Widgets.register(FuncConvert.FromFunc<Unit, global::Eto.Forms.Cursor>(_ => new global::Eto.Forms.Cursor(global::Eto.Forms.CursorType.Default)));
    }

    public static class FontWidget
    {
        public static int WidgetKey { get; } = Widgets.register(FuncConvert.FromFunc<Unit, global::Eto.Drawing.Font>(_ => new global::Eto.Drawing.Font(global::Eto.Drawing.SystemFont.Default)));
    }

    public static class FontFamilyWidget
    {
        public static int WidgetKey { get; } = Widgets.register(FuncConvert.FromFunc<Unit, global::Eto.Drawing.FontFamily>(_ => new global::Eto.Drawing.FontFamily(global::Eto.Drawing.FontFamilies.SansFamilyName)));
    }

    /// <summary>A typeface comes from its family: the first one of the sans family.</summary>
    public static class FontTypefaceWidget
    {
        public static int WidgetKey { get; } = Widgets.register(FuncConvert.FromFunc<Unit, global::Eto.Drawing.FontTypeface>(_ => new global::Eto.Drawing.FontFamily(global::Eto.Drawing.FontFamilies.SansFamilyName).Typefaces.First()));
    }
}
