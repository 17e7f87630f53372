using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>A grid view: its columns are made from GridColumn.WidgetKey, and their cells show the data store's rows.</summary>
    public static class GridView
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.GridView>();

        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Columns { get; } =
            Attributes.defineWidgetCollection<global::Eto.Forms.GridColumn>("GridView_Columns", FuncConvert.FromFunc<object, Collection<global::Eto.Forms.GridColumn>>(target => ((global::Eto.Forms.GridView)target).Columns));

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<IEnumerable<object>> DataStore { get; } = Definitions.Property<IEnumerable<object>>("GridView_DataStore", "DataStore");
    }
}
