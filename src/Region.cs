/*
 * Exposes the region widget key by reading RegionStartup.WidgetKey.
 */
namespace Fabulous.Eto
{
    public static class Region
    {
        public static int WidgetKey
        {
            get { return RegionStartup.WidgetKey; }
        }
    }
}
