/*
 * Registers Eto's TabControl and defines its pages as one widget collection whose children are Eto
 * TabPage objects.
 */
using System.Collections.ObjectModel;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>A tab control: its pages are made from TabPage.WidgetKey.</summary>
    public static class TabControl
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TabControl>();

        /// <summary>
        /// The getter casts the target to Eto's TabControl, so any other target throws
        /// InvalidCastException.
        /// </summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Pages { get; } =
            Attributes.defineWidgetCollection<global::Eto.Forms.TabPage>("TabControl_Pages", FuncConvert.FromFunc<object, Collection<global::Eto.Forms.TabPage>>(target => ((global::Eto.Forms.TabControl)target).Pages));
    }
}
