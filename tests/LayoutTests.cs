/*
 * These tests check that Fabulous.Eto views build Eto layout controls (panels, table layouts,
 * dynamic layouts, scrollables and groups) and update those same controls in place when a
 * dispatched message changes the model. Every test starts through Views.Start, whose update
 * replaces the model with the message, so Dispatch(x) renders the view again for model x. The
 * helpers put widgets together from raw keys and attribute lists: Empty gives a bare widget,
 * Control adds an ID, Item wraps it as a dynamic control, and Table and Layout nest items into a
 * dynamic layout. StartLayout runs an application so the form's dynamic layout gets laid out, and
 * LaidOut flattens the resulting Eto controls into ids to compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using WidgetAttributes = Fabulous.Eto.Widget;
using Form = Eto.Forms.Form;
using PanelWidget = Fabulous.Eto.Panel;
using DynamicLayoutWidget = Fabulous.Eto.DynamicLayout;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class LayoutTests : Views
{
    /// <summary>
    /// Both keys are registered once, when the class is first used. Control uses LabelKey by
    /// default, and passing ButtonKey changes the widget type, which the table test uses to force
    /// one cell's control to be replaced.
    /// </summary>
    static readonly int LabelKey = Widgets.register<Label>();
    static readonly int ButtonKey = Widgets.register<Eto.Forms.Button>();

    /// <summary>
    /// The widget carries only its key, with an empty scalar list and ValueNone for both widget and
    /// collection attributes, so every attribute comes from the calls chained after it.
    /// </summary>
    static WidgetBuilder<M, X> Empty<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// Any negative key, including the default -1, falls back to LabelKey. For example,
    /// Control&lt;int&gt;("d", ButtonKey) gives an Eto Button whose ID is "d", and LaidOut reads
    /// that ID back.
    /// </summary>
    static WidgetBuilder<M, IControl> Control<M>(string id, int key = -1) =>
        Empty<M, IControl>(key < 0 ? LabelKey : key).AddScalar(WidgetAttributes.ID.WithValue(id));

    /// <summary>
    /// A null xScale or yScale is passed to Dynamic as it is; the scale test passes Some(true) and
    /// Some(false) to check both values.
    /// </summary>
    static WidgetBuilder<M, IDynamicControl> Item<M>(string id, FSharpOption<bool?> xScale = null, FSharpOption<bool?> yScale = null) =>
        DynamicControlBuilders.Dynamic<M, IControl>(Control<M>(id), xScale, yScale);

    /// <summary>
    /// Only yScale is forwarded to hss, and the other four arguments stay null.
    /// </summary>
    static CollectionBuilder<M, IDynamicTable, IControl> Table<M>(FSharpOption<bool?> yScale = null) =>
        DynamicTableBuilders.hss<M>(null, null, null, null, yScale);

    /// <summary>
    /// The Rows collection holds exactly the one given widget, so layout.Rows[0][0] in the tests is
    /// that widget's Eto object.
    /// </summary>
    static WidgetBuilder<M, IDynamicLayout> Layout<M, X>(WidgetBuilder<M, X> row) where X : IControl =>
        new CollectionBuilder<M, IDynamicLayout, IControl>(DynamicLayoutWidget.WidgetKey, ScalarList.empty(), DynamicLayoutWidget.Rows).Add(row).Build();

    /// <summary>An application whose main form holds the layout, shown by Run as a program shows it.</summary>
    static (Program<M, M, IApplication> program, Eto.Forms.DynamicLayout layout) StartLayout<M>(M init, Func<M, WidgetBuilder<M, IDynamicLayout>> view)
    {
        // The view's dynamic layout is wrapped in a form inside an application. Run is called
        // before Content is read and cast, so the layout has been shown and laid out as it would
        // be in a running program.
        var (program, application) = Start<M, IApplication, Eto.Forms.Application>(init, model => ApplicationBuilders.jqm<M, IForm>(FormBuilders.Form<M, IDynamicLayout>(view(model))));
        application.Run(application.MainForm);
        return (program, (Eto.Forms.DynamicLayout)application.MainForm.Content);
    }

    /// <summary>The ids of the controls the layout has placed, in order, with the containers they sit in.</summary>
    static IEnumerable<string> LaidOut(Eto.Forms.Control control) => control switch
    {
        Eto.Forms.TableLayout table => table.Rows.SelectMany(row => row.Cells).Where(cell => cell.Control != null).SelectMany(cell => LaidOut(cell.Control)),
        Eto.Forms.GroupBox group => LaidOut(group.Content).Prepend("group " + group.Text),
        Scrollable scrollable => LaidOut(scrollable.Content).Prepend("scrollable " + scrollable.Border),
        Eto.Forms.Panel panel => LaidOut(panel.Content),
        _ => new[] { control.ID },
    };

    [Fact]
    public void A_form_shows_a_panel_with_padding_around_its_child()
    {
        // The model is the padding, starting at 5. The panel also gets a 200x100 minimum size, a
        // child with the ID "child" and an empty context menu.
        var (program, form) = Start<int, IForm, Form>(5, padding =>
            FormBuilders.Form<int, IPanel>(
                PanelModifiers.contextMenu(
                    PanelModifiers.minimumSize(PanelModifiers.content(PanelModifiers.padding(Empty<int, IPanel>(PanelWidget.WidgetKey), padding), Control<int>("child")), 200, 100),
                    Empty<int, IContextMenu>(Fabulous.Eto.ContextMenu.WidgetKey))));
        var panel = Assert.IsType<Eto.Forms.Panel>(form.Content);
        Assert.Equal((new Padding(5), "child", new Size(200, 100)), (panel.Padding, panel.Content.ID, panel.MinimumSize));
        Assert.IsType<Eto.Forms.ContextMenu>(panel.ContextMenu);

        // Dispatching 8 renders the view again. Assert.Same then checks that the panel was kept
        // and only its Padding changed to 8.
        program.Dispatch(8);

        Assert.Same(panel, form.Content);
        Assert.Equal(new Padding(8), panel.Padding);
    }

    [Fact]
    public void A_table_layout_takes_its_spacing_and_padding()
    {
        // spacing(8, 4) and padding(2) should arrive on the Eto TableLayout as Size(8, 4) and
        // Padding(2).
        var (_, form) = Start<int, IForm, Form>(0, _ =>
            FormBuilders.Form<int, ITableLayout>(TableLayoutModifiers.padding(TableLayoutModifiers.spacing(Empty<int, ITableLayout>(Fabulous.Eto.TableLayout.WidgetKey), 8, 4), 2)));

        var table = Assert.IsType<Eto.Forms.TableLayout>(form.Content);
        Assert.Equal((new Size(8, 4), new Padding(2)), (table.Spacing, table.Padding));
    }

    [Fact]
    public void A_table_layout_holds_two_rows_of_two_cells_and_keeps_its_controls_in_place_when_one_changes()
    {
        // A cell carries its child as a single compiled widget in the Control attribute, not as a
        // collection. Row puts two such cells into a TableRow's Cells collection.
        static WidgetBuilder<int, IControl> Cell(string id, int key = -1) =>
            Empty<int, IControl>(Fabulous.Eto.TableCell.WidgetKey).AddWidget(new WidgetAttribute(Fabulous.Eto.TableCell.Control.Key, Control<int>(id, key).Compile()));
        static WidgetBuilder<int, IControl> Row(string first, string second, int key = -1) =>
            new CollectionBuilder<int, IControl, IControl>(Fabulous.Eto.TableRow.WidgetKey, ScalarList.empty(), Fabulous.Eto.TableRow.Cells).Add(Cell(first)).Add(Cell(second, key)).Build();
        // The model is the widget key of the last cell, "d". Starting at LabelKey and dispatching
        // ButtonKey changes only that cell's control type. The ids stay a, b, c, d in order, while
        // Rows[1].Cells[1] becomes a Button.
        var (program, table) = Start<int, ITableLayout, Eto.Forms.TableLayout>(LabelKey, key =>
            new CollectionBuilder<int, ITableLayout, IControl>(Fabulous.Eto.TableLayout.WidgetKey, ScalarList.empty(), Fabulous.Eto.TableLayout.Rows).Add(Row("a", "b")).Add(Row("c", "d", key)).Build());
        Assert.Equal(new[] { "a", "b", "c", "d" }, LaidOut(table));

        program.Dispatch(ButtonKey);

        Assert.Equal(new[] { "a", "b", "c", "d" }, LaidOut(table));
        Assert.IsType<Eto.Forms.Button>(table.Rows[1].Cells[1].Control);
    }

    [Fact]
    public void A_dynamic_layout_lays_out_a_table_of_two_controls_and_follows_rows_added_and_removed()
    {
        // The model is a list of ids, and Aggregate adds one Item per id to a single table. The
        // dispatches then grow the list from ["a","b"] to ["a","b","c"] and shrink it to ["b"],
        // and the laid-out ids must follow both changes.
        var (program, layout) = StartLayout(new[] { "a", "b" }, ids =>
            Layout(ids.Aggregate(Table<string[]>(), (table, id) => table.Add(Item<string[]>(id))).Build()));
        Assert.Equal(new[] { "a", "b" }, LaidOut(layout));

        program.Dispatch(new[] { "a", "b", "c" });
        Assert.Equal(new[] { "a", "b", "c" }, LaidOut(layout));

        program.Dispatch(new[] { "b" });
        Assert.Equal(new[] { "b" }, LaidOut(layout));
    }

    [Fact]
    public void A_main_form_shown_by_the_application_lays_out_the_rows_of_its_dynamic_layout()
    {
        // Here the items are direct rows of the dynamic layout, with no table around them. After
        // Run the layout's Content is a TableLayout with one row per item, two in this case.
        var (_, layout) = StartLayout(0, _ =>
            new CollectionBuilder<int, IDynamicLayout, IControl>(DynamicLayoutWidget.WidgetKey, ScalarList.empty(), DynamicLayoutWidget.Rows).Add(Item<int>("a")).Add(Item<int>("b")).Build());

        Assert.Equal(2, ((Eto.Forms.TableLayout)layout.Content).Rows.Count);
        Assert.Equal(new[] { "a", "b" }, LaidOut(layout));
    }

    [Fact]
    public void An_item_takes_its_x_and_y_scale_keeps_them_on_a_re_render_and_loses_them_when_removed()
    {
        // For model true, item "a" gets XScale true and YScale false, and the table gets YScale
        // true. Dispatching true repeats the same values. Dispatching false leaves all three
        // scales unset. The item and table are taken once before any dispatch, so the final (null,
        // null, null) shows those same objects were cleared in place.
        var (program, layout) = StartLayout(true, scaled =>
            Layout(Table<bool>(yScale: scaled ? FSharpOption<bool?>.Some(true) : null)
                .Add(scaled ? Item<bool>("a", FSharpOption<bool?>.Some(true), FSharpOption<bool?>.Some(false)) : Item<bool>("a"))
                .Build()));
        var table = (Eto.Forms.DynamicTable)layout.Rows[0][0];
        var item = table.Rows[0][0];
        Assert.Equal((true, false, true), (item.XScale, item.YScale, table.YScale));

        program.Dispatch(true);
        Assert.Equal((true, false, true), (item.XScale, item.YScale, table.YScale));

        program.Dispatch(false);
        Assert.Equal((null, null, null), (item.XScale, item.YScale, table.YScale));
    }

    [Fact]
    public void A_created_layout_is_laid_out_again_when_a_nested_table_or_an_item_of_another_kind_changes()
    {
        // At step 0 the layout holds a table with item "a". At step n > 0 it holds a table
        // wrapping a nested table of items nested0 to nested(n-1). Step 1 swaps an item for a
        // table, and step 2 grows the nested table; LaidOut checks each new arrangement.
        var (program, layout) = StartLayout(0, step =>
            Layout(step == 0
                ? Table<int>().Add(Item<int>("a")).Build()
                : Table<int>().Add(Enumerable.Range(0, step).Aggregate(Table<int>(), (table, i) => table.Add(Item<int>("nested" + i))).Build()).Build()));
        Assert.Equal(new[] { "a" }, LaidOut(layout));

        program.Dispatch(1);
        Assert.Equal(new[] { "nested0" }, LaidOut(layout));

        program.Dispatch(2);
        Assert.Equal(new[] { "nested0", "nested1" }, LaidOut(layout));
    }

    [Fact]
    public void A_scrollable_and_a_group_lay_out_their_rows_with_their_border_and_title()
    {
        // The scrollable has a Line border and holds one group titled "Group" with item "a".
        // LaidOut lists the containers before their contents, giving "scrollable Line", "group
        // Group", "a".
        var (_, layout) = StartLayout(0, _ =>
            Layout(DynamicScrollableBuilders.DynamicScrollable<int>(BorderType.Line, null, null, null, null, null)
                .Add(new CollectionBuilder<int, IDynamicGroup, IControl>(Fabulous.Eto.DynamicGroup.WidgetKey, ScalarList.empty(), Fabulous.Eto.DynamicTable.Rows)
                    .Add(Item<int>("a")).Build().title("Group"))
                .Build()));

        Assert.Equal(new[] { "scrollable Line", "group Group", "a" }, LaidOut(layout));
    }

    [Fact]
    public void A_dynamic_table_takes_its_padding_and_spacing_under_one_definition_for_every_render()
    {
        // After the first render, padding 3 and spacing 2x1 are read from table.Table. After
        // Dispatch(1) they are read from the DynamicTable itself. The view ignores the model, so
        // the values stay the same.
        var (program, layout) = StartLayout(0, _ => Layout(Table<int>().Add(Item<int>("a")).Build().padding(new Padding(3)).spacing(new Size(2, 1))));
        var table = (Eto.Forms.DynamicTable)layout.Rows[0][0];
        Assert.Equal((new Padding(3), new Size(2, 1)), (table.Table.Padding, table.Table.Spacing));

        program.Dispatch(1);

        Assert.Equal((new Padding(3), new Size(2, 1)), (table.Padding, table.Spacing));
        // The Padding and Spacing definitions give the same Key for model type object as for int,
        // so every program and render uses one attribute each.
        Assert.Equal((Fabulous.Eto.DynamicTable.Padding<object>().Key, Fabulous.Eto.DynamicTable.Spacing<object>().Key), (Fabulous.Eto.DynamicTable.Padding<int>().Key, Fabulous.Eto.DynamicTable.Spacing<int>().Key));
    }

    [Fact]
    public void A_dynamic_layout_keeps_its_padding_and_spacing_apart_from_the_panels_and_resets_them_when_removed()
    {
        // The model decides whether padding and defaultSpacing are set on the dynamic layout. The
        // first assertion reads the Panel's own Padding through a cast and finds it Empty, so the
        // layout's Padding is a separate property. Dispatching false removes both attributes, and
        // both return to null.
        var (program, layout) = StartLayout(true, set =>
        {
            var layout = Layout(Table<bool>().Add(Item<bool>("a")).Build());
            return set ? layout.padding(new Padding(3)).defaultSpacing(new Size(6, 7)) : layout;
        });
        Assert.Equal((new Padding(3), new Size(6, 7), Padding.Empty), (layout.Padding, layout.DefaultSpacing, ((Eto.Forms.Panel)layout).Padding));

        program.Dispatch(false);

        Assert.Equal((null, null), (layout.Padding, layout.DefaultSpacing));
    }
}
