/*
 * Maps Eto's layout types to widget keys and attribute definitions that the reconciler applies to
 * the live objects. Each class registers its Eto type and ties attribute names to Eto properties
 * or to child collections. DynamicRows gives the collection attribute a flat list of items over a
 * dynamic layout's rows: it copies each insert, replace or removal into the real rows, then
 * rebuilds a layout that was already created. A dynamic table finds its layout through its Table's
 * parents, while a dynamic layout is its own layout. Static fields that later initializers read
 * are declared before them, because static initializers run in textual order.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Microsoft.FSharp.Core;

namespace Fabulous.Eto
{
    /// <summary>
    /// The rows of a dynamic table or layout seen as the items they hold, each item in a row of its
    /// own. Eto lays a dynamic layout out when it is created, so one already created is created
    /// again after a change.
    /// </summary>
    internal sealed class DynamicRows : Collection<DynamicItem>
    {
        /// <summary>
        /// The Eto layout's own row list. The base list and this one are kept in step by index, so
        /// base item i belongs to rows[i].
        /// </summary>
        private readonly Collection<DynamicRow> rows;
        /// <summary>
        /// May be null, for instance for a dynamic table whose Table is null; Relayout then does
        /// nothing.
        /// </summary>
        private readonly global::Eto.Forms.DynamicLayout layout;

        /// <summary>
        /// Seeds the base list with the first item of each existing row, so that index-based diffs
        /// line up with rows already present. A row holding [a, b] shows up here as a alone.
        /// </summary>
        private DynamicRows(Collection<DynamicRow> rows, global::Eto.Forms.DynamicLayout layout) : base(rows.Select(row => row[0]).ToList())
        {
            this.rows = rows;
            this.layout = layout;
        }

        /// <summary>
        /// The getter wraps the target's current rows anew on each call. The live rows carry all
        /// the state; the wrapper holds none of its own.
        /// </summary>
        internal static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Define(string name, Func<object, Collection<DynamicRow>> getRows, Func<object, global::Eto.Forms.DynamicLayout> getLayout) =>
            Attributes.defineWidgetCollection<DynamicItem>(name, FuncConvert.FromFunc<object, Collection<DynamicItem>>(target => new DynamicRows(getRows(target), getLayout(target))));

        /// <summary>
        /// Each inserted item gets a row of its own. For example, inserting at index 1 into [r0,
        /// r1] gives [r0, row(item), r1].
        /// </summary>
        protected override void InsertItem(int index, DynamicItem item)
        {
            base.InsertItem(index, item);
            rows.Insert(index, new DynamicRow(item));
            Relayout();
        }

        /// <summary>
        /// Replaces the whole row rather than just its first item, so any other items that row held
        /// are dropped.
        /// </summary>
        protected override void SetItem(int index, DynamicItem item)
        {
            base.SetItem(index, item);
            rows[index] = new DynamicRow(item);
            Relayout();
        }

        /// <summary>
        /// Removes the row itself, not only the item, which keeps the two lists at the same count.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            rows.RemoveAt(index);
            Relayout();
        }

        /// <summary>
        /// Runs once for each change. Three inserts in one update therefore rebuild a created
        /// layout three times, while a layout that is not yet created is left to lay itself out
        /// later.
        /// </summary>
        private void Relayout()
        {
            if (layout != null && layout.IsCreated)
                layout.Create();
        }
    }

    public static partial class DynamicTable
    {
        private static readonly int widgetKey = Widgets.register<global::Eto.Forms.DynamicTable>();
        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding?>? padding;
        private static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size?>? spacing;
        /// <summary>
        /// Searches upward from the table's Table control. With no Table, the ?. yields null and a
        /// change only edits the rows.
        /// </summary>
        private static readonly WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition rows =
            DynamicRows.Define("DynamicTable_Rows", GetRows, target => ((global::Eto.Forms.DynamicTable)target).Table?.FindParent<global::Eto.Forms.DynamicLayout>());
        private static readonly PropertyBinding<bool> visibleBinding = new PropertyBinding<bool>("Visible");
        /// <summary>
        /// Must follow visibleBinding, since static initializers run in textual order and an
        /// earlier position would read a null binding.
        /// </summary>
        private static readonly string visiblePropertyName = visibleBinding.Property;
        private static readonly ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool> visible =
            new ScalarAttributeDefinitions.SmallScalarAttributeDefinition<bool>(visiblePropertyName, FuncConvert.FromFunc<FSharpValueOption<ulong>, FSharpValueOption<ulong>, IViewNode, Unit>(UpdateVisible));
    }

    public static class DynamicLayout
    {
        /// <summary>
        /// When an attribute is removed, the property resets to its declared DefaultValue, or to
        /// null for these nullable types where none is declared.
        /// </summary>
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding?> padding = Definitions.Property<Padding?>("DynamicLayout_Padding", "Padding");
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size?> spacing = Definitions.Property<Size?>("DynamicLayout_Spacing", "Spacing");
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding?> defaultPadding = Definitions.Property<Padding?>("DynamicLayout_DefaultPadding", "DefaultPadding");
        private static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size?> defaultSpacing = Definitions.Property<Size?>("DynamicLayout_DefaultSpacing", "DefaultSpacing");

        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.DynamicLayout>();

        /// <summary>The layout's items, each in a row of its own: dynamic tables, or controls wrapped as dynamic items.</summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Rows { get; } =
            DynamicRows.Define("DynamicLayout_Rows", target => ((global::Eto.Forms.DynamicLayout)target).Rows, target => (global::Eto.Forms.DynamicLayout)target);

        /// <summary>
        /// Returns one shared definition whatever T is, so every type argument gets the same name
        /// and the same setter.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding?> Padding<T>() => padding;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size?> Spacing<T>() => spacing;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding?> DefaultPadding<T>() => defaultPadding;

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size?> DefaultSpacing<T>() => defaultSpacing;
    }

    public static class DynamicGroup
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.DynamicGroup>();

        /// <summary>
        /// A removed title goes back to the declared default, or to null if Title declares none.
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<string> Title { get; } = Definitions.Property<string>("DynamicGroup_Title", "Title");
    }

    public static class DynamicScrollable
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.DynamicScrollable>();

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<BorderType> Border { get; } = Definitions.Property<BorderType>("DynamicScrollable_Border", "Border");
    }

    public static class TableLayout
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TableLayout>();

        /// <summary>
        /// Not nullable: a removed padding falls back to a declared default or to default(Padding).
        /// </summary>
        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Padding> Padding { get; } = Definitions.Property<Padding>("TableLayout_Padding", "Padding");

        public static ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size> Spacing { get; } = Definitions.Property<Size>("TableLayout_Spacing", "Spacing");

        /// <summary>The table's rows, made from TableRow.WidgetKey.</summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Rows { get; } =
            Attributes.defineWidgetCollection<global::Eto.Forms.TableRow>("TableLayout_Rows", FuncConvert.FromFunc<object, Collection<global::Eto.Forms.TableRow>>(target => ((global::Eto.Forms.TableLayout)target).Rows));
    }

    public static class TableRow
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TableRow>();

        /// <summary>The row's cells, made from TableCell.WidgetKey.</summary>
        public static WidgetCollectionAttributeDefinitions.WidgetCollectionAttributeDefinition Cells { get; } =
            Attributes.defineWidgetCollection<global::Eto.Forms.TableCell>("TableRow_Cells", FuncConvert.FromFunc<object, Collection<global::Eto.Forms.TableCell>>(target => ((global::Eto.Forms.TableRow)target).Cells));
    }

    public static class TableCell
    {
        public static int WidgetKey { get; } = Widgets.register<global::Eto.Forms.TableCell>();

        /// <summary>The control in the cell.</summary>
        public static WidgetAttributeDefinitions.WidgetAttributeDefinition Control { get; } = Definitions.Child("TableCell_Control", "Control");
    }

    internal static class DynamicControlStartup
    {
        internal static readonly int WidgetKey = Widgets.register<global::Eto.Forms.DynamicControl>();
        internal static readonly PropertyBinding<object> Bindable = new PropertyBinding<object>("Control");
        /// <summary>
        /// Reads Bindable, so it must stay below it.
        /// </summary>
        internal static readonly string BindablePropertyName = Bindable.Property;
        internal static readonly FSharpFunc<WidgetDiff, FSharpFunc<IViewNode, Unit>> ApplyDiff = DynamicControl.ApplyDiffFunc.Instance;
        internal static readonly FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<FSharpValueOption<global::Fabulous.Widget>, FSharpFunc<IViewNode, Unit>>> UpdateControl = DynamicControl.CreateUpdateControl<FSharpValueOption<global::Fabulous.Widget>>();
        /// <summary>
        /// Declared last because it reads the four fields above it; moving it higher would pass it
        /// null values.
        /// </summary>
        internal static readonly WidgetAttributeDefinitions.WidgetAttributeDefinition Control = new WidgetAttributeDefinitions.WidgetAttributeDefinition(BindablePropertyName, ApplyDiff, UpdateControl);
    }
}
