/*
 * Declares the attribute definitions of an Eto grid column and registers its widget key. Text and
 * alignment are simple scalars, flags and sizes are small scalars whose lambda turns the stored
 * ulong into the value, and DataCell is the one child widget.
 */
using System;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The attributes of a grid column. Each sets the Eto property of its name and, when removed,
    /// resets it to the default that Eto declares, as CustomCell's properties do.
    /// </summary>
    public static class GridColumn
    {
        /// <summary>
        /// Static property initializer: registration runs once, when GridColumn's statics
        /// initialize.
        /// </summary>
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.GridColumn>();

        /// <summary>
        /// Each key string carries the GridColumn_ prefix, keeping it distinct from other classes'
        /// keys for the same property, such as ImageTextCell_TextAlignment.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> HeaderText { get; } = Definitions.Property<string>("GridColumn_HeaderText", "HeaderText");
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<TextAlignment> HeaderTextAlignment { get; } = Definitions.Property<TextAlignment>("GridColumn_HeaderTextAlignment", "HeaderTextAlignment");
        /// <summary>
        /// Reads true only when the stored value is exactly 1; 0 or any other number gives false.
        /// The five flags below decode the same way.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Resizable { get; } = Definitions.Small("GridColumn_Resizable", "Resizable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> AutoSize { get; } = Definitions.Small("GridColumn_AutoSize", "AutoSize", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Sortable { get; } = Definitions.Small("GridColumn_Sortable", "Sortable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Editable { get; } = Definitions.Small("GridColumn_Editable", "Editable", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Visible { get; } = Definitions.Small("GridColumn_Visible", "Visible", value => value == 1UL);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> Expand { get; } = Definitions.Small("GridColumn_Expand", "Expand", value => value == 1UL);
        /// <summary>
        /// Casts the ulong to int: in C#'s default unchecked context the low 32 bits are kept, so a
        /// stored 4294967295 reads as -1. MinWidth, MaxWidth and DisplayIndex decode the same way.
        /// </summary>
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> Width { get; } = Definitions.Small("GridColumn_Width", "Width", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MinWidth { get; } = Definitions.Small("GridColumn_MinWidth", "MinWidth", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> MaxWidth { get; } = Definitions.Small("GridColumn_MaxWidth", "MaxWidth", value => (int)value);
        public static ScalarAttributeDefinitions.SmallScalarAttributeDefinition<int> DisplayIndex { get; } = Definitions.Small("GridColumn_DisplayIndex", "DisplayIndex", value => (int)value);

        /// <summary>The cell that shows the column's data.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition DataCell { get; } = Definitions.Child("GridColumn_DataCell", "DataCell");

    }
}
