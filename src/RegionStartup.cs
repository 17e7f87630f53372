namespace Fabulous.Eto
{
    /// <summary>The store behind the Region facade: the widget key of Eto's region.</summary>
    internal static class RegionStartup
    {
        internal static readonly int WidgetKey = Widgets.register<global::Eto.Drawing.Region>();
    }
}
