/*
 * Tests for grid columns, their image-text and custom data cells, a grid view inside a form, and
 * the tree view. Column, ImageTextCell and CustomCell assemble builders with few attributes, and
 * Row makes bare cell arguments for raising custom-cell callbacks directly. Most tests use the
 * model as a column header, so a message dispatched by an event appears in HeaderText. The later
 * tests change the view between renders to check whether a data cell is diffed in place or
 * replaced, whether removed attributes reset, and whether events fire once or stop once their
 * handler is gone.
 */
using System;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using EtoCustomCell = Eto.Forms.CustomCell;
using EtoGridColumn = Eto.Forms.GridColumn;
using EtoGridView = Eto.Forms.GridView;
using EtoImageTextCell = Eto.Forms.ImageTextCell;
using EtoTreeView = Eto.Forms.TreeView;
using GridColumn = Fabulous.Eto.GridColumn;
using GridView = Fabulous.Eto.GridView;
using TreeView = Fabulous.Eto.TreeView;
using Control = Eto.Forms.Control;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class GridTests : Views
{
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    static WidgetBuilder<M, IGridColumn> Column<M>(string header) =>
        GridColumnModifiers.headerText(New<M, IGridColumn>(GridColumn.WidgetKey), header);

    static WidgetBuilder<M, IImageTextCell> ImageTextCell<M>(TextAlignment alignment) =>
        ImageTextCellBuilders.CreateImageTextCell<M>(alignment, null, null, null, null, null);

    /// <summary>A custom cell with a create-cell function and the three edit events.</summary>
    static WidgetBuilder<string, ICustomCell> CustomCell(Func<CellEventArgs, Control> createCell, string editMessage) =>
        CustomCellBuilders.fos<string>(
            createCell == null ? null : FSharpOption<Func<CellEventArgs, Control>>.Some(createCell), null, null, null,
            editMessage == null ? null : FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, string>>>.Some(FuncConvert.FromFunc<EtoCustomCell, CellEventArgs, string>((cell, args) => editMessage + " begin " + args.Row)),
            editMessage == null ? null : FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, string>>>.Some(FuncConvert.FromFunc<EtoCustomCell, CellEventArgs, string>((cell, args) => editMessage + " cancel " + args.Row)),
            editMessage == null ? null : FSharpOption<FSharpFunc<EtoCustomCell, FSharpFunc<CellEventArgs, string>>>.Some(FuncConvert.FromFunc<EtoCustomCell, CellEventArgs, string>((cell, args) => editMessage + " commit " + args.Row)),
            null);

    /// <summary>
    /// Only the row is set; these arguments carry no item and no grid.
    /// </summary>
    static CellEventArgs Row(int row) => new CellEventArgs(row, null, CellStates.None);

    [Fact]
    public void A_grid_column_shows_its_header_width_and_image_text_cell()
    {
        // One binding instance, so the test can later check that the cell holds the very same
        // object.
        var text = Binding.Property<object, string>(item => item.ToString());
        var (program, column) = Start<string, IGridColumn, EtoGridColumn>("Name", header =>
            GridColumnModifiers.dataCell(GridColumnModifiers.width(Column<string>(header), 120),
                ImageTextCellBuilders.CreateImageTextCell<string>(TextAlignment.Center, null, null, null, FSharpOption<IIndirectBinding<string>>.Some(text), null)));

        var cell = Assert.IsType<EtoImageTextCell>(column.DataCell);
        Assert.Equal(("Name", 120, TextAlignment.Center), (column.HeaderText, column.Width, cell.TextAlignment));
        Assert.Same(text, cell.TextBinding);

        program.Dispatch("Title");
        Assert.Equal("Title", column.HeaderText);
        // Only the header changed, so the data cell keeps its instance.
        Assert.Same(cell, column.DataCell);
    }

    [Fact]
    public void A_custom_cell_creates_its_control_and_dispatches_its_edit_events()
    {
        var (program, column) = Start<string, IGridColumn, EtoGridColumn>("", model =>
            GridColumnModifiers.dataCell(Column<string>(model), CustomCell(args => new Label { Text = "row " + args.Row }, "edit")));
        var cell = Assert.IsType<EtoCustomCell>(column.DataCell);
        var callback = Callback<EtoCustomCell.ICallback>(cell);

        // The create function receives the row from the args: row 4 yields a label reading "row
        // 4".
        Assert.Equal("row 4", Assert.IsType<Label>(callback.OnCreateCell(cell, Row(4))).Text);

        callback.OnBeginEdit(cell, Row(1));
        Assert.Equal("edit begin 1", column.HeaderText);
        callback.OnCommitEdit(cell, Row(2));
        Assert.Equal("edit commit 2", column.HeaderText);
        callback.OnCancelEdit(cell, Row(3));
        Assert.Equal("edit cancel 3", column.HeaderText);
    }

    [Fact]
    public void A_form_holds_a_grid_view_of_two_columns_over_two_items_and_a_custom_cell_s_edit_dispatches()
    {
        var items = new[] { "a", "b" };
        var (program, form) = Start<string, IForm, Eto.Forms.Form>("Name", header =>
            FormBuilders.Form<string, IControl>(new CollectionBuilder<string, IControl, IGridColumn>(GridView.WidgetKey, ScalarList.empty(), GridView.Columns)
                .Add(Column<string>(header))
                .Add(GridColumnModifiers.dataCell(Column<string>("Edit"), CustomCell(null, "edit")))
                .Build().AddScalar(GridView.DataStore.WithValue(items))));
        var grid = Assert.IsType<EtoGridView>(form.Content);
        var cell = (EtoCustomCell)grid.Columns[1].DataCell;
        Assert.Equal((2, items), (grid.Columns.Count, grid.DataStore));

        // Committing on row 1 sets the model to "edit commit 1", which becomes the first column's
        // header.
        Callback<EtoCustomCell.ICallback>(cell).OnCommitEdit(cell, Row(1));

        Assert.Equal("edit commit 1", grid.Columns[0].HeaderText);
    }

    [Fact]
    public void A_tree_view_shows_its_store_and_selected_item_and_dispatches_a_new_selection()
    {
        var items = new TreeItemCollection { new TreeItem { Key = "a" }, new TreeItem { Key = "b" } };
        var (program, tree) = Start<string, IControl, EtoTreeView>("a", key =>
            New<string, IControl>(TreeView.WidgetKey)
                .AddScalar(TreeView.DataStore.WithValue(items))
                .AddScalar(TreeView.SelectedItem.WithValue(key == "a" ? items[0] : items[1]))
                .AddScalar(TreeView.SelectionChanged.WithValue(Fn<EtoTreeView, EventArgs>((view, args) => view.SelectedItem.Key))));
        Assert.Same(items, tree.DataStore);
        Assert.Same(items[0], tree.SelectedItem);

        tree.SelectedItem = items[1];
        // Setting SelectedItem alone is not enough here; the selection-changed callback is raised
        // by hand as a platform would.
        Callback<EtoTreeView.ICallback>(tree).OnSelectionChanged(tree, EventArgs.Empty);
        Assert.Equal("b", program.Model);

        program.Dispatch("a");
        // Dispatching "a" moves the selection back to the first item through the view.
        Assert.Same(items[0], tree.SelectedItem);
    }

    [Fact]
    public void A_data_cell_of_the_same_key_is_diffed_in_place_one_of_another_key_replaces_it_and_a_removed_one_is_cleared()
    {
        // Models 0 and 1 build the same cell kind with different alignment; 2 builds a custom cell
        // under another key; anything else builds a column without a data cell.
        var (program, column) = Start<int, IGridColumn, EtoGridColumn>(0, model => model switch
        {
            0 => GridColumnModifiers.dataCell(Column<int>("h"), ImageTextCell<int>(TextAlignment.Left)),
            1 => GridColumnModifiers.dataCell(Column<int>("h"), ImageTextCell<int>(TextAlignment.Right)),
            2 => GridColumnModifiers.dataCell(Column<int>("h"), New<int, ICustomCell>(Fabulous.Eto.CustomCell.WidgetKey)),
            _ => Column<int>("h"),
        });
        var cell = (EtoImageTextCell)column.DataCell;

        program.Dispatch(1);
        // Same key, so the cell keeps its instance and only its alignment changes.
        Assert.Same(cell, column.DataCell);
        Assert.Equal(TextAlignment.Right, cell.TextAlignment);

        program.Dispatch(2);
        Assert.IsType<EtoCustomCell>(column.DataCell);

        program.Dispatch(3);
        Assert.Null(column.DataCell);
    }

    [Fact]
    public void Removed_column_and_tree_view_attributes_reset_their_properties()
    {
        var items = new TreeItemCollection { new TreeItem { Key = "a" } };
        var (columnProgram, column) = Start<bool, IGridColumn, EtoGridColumn>(true, set => set
            ? GridColumnModifiers.editable(GridColumnModifiers.minWidth(Column<bool>("h"), -1), true)
            : New<bool, IGridColumn>(GridColumn.WidgetKey));
        var (treeProgram, tree) = Start<bool, IControl, EtoTreeView>(true, set =>
        {
            var tree = New<bool, IControl>(TreeView.WidgetKey);
            // LabelEdit is added as a raw scalar attribute made from its key rather than through a
            // modifier.
            return set ? tree.AddScalar(TreeView.SelectedItem.WithValue(items[0])).AddScalar(new ScalarAttribute(TreeView.LabelEdit.Key, null, 1UL)) : tree;
        });
        Assert.Equal(("h", -1, true), (column.HeaderText, column.MinWidth, column.Editable));
        Assert.Equal((items[0], true), (tree.SelectedItem, tree.LabelEdit));

        columnProgram.Dispatch(false);
        treeProgram.Dispatch(false);

        // After removal the header is null, the minimum width 0 and Editable false.
        Assert.Equal((null, 0, false), (column.HeaderText, column.MinWidth, column.Editable));
        Assert.Equal((null, false), (tree.SelectedItem, tree.LabelEdit));
    }

    [Fact]
    public void Re_rendered_events_dispatch_once_per_raise_and_removed_ones_no_more()
    {
        var items = new TreeItemCollection { new TreeItem { Key = "a" } };
        var treeProgram = new Program<int, object, IControl>(() => 0, (message, count) => count + 1, count =>
        {
            var tree = New<object, IControl>(TreeView.WidgetKey);
            // The Activated handler is present only while fewer than two messages have been
            // counted.
            return count < 2 ? tree.AddScalar(TreeView.Activated.WithValue(Fn<EtoTreeView, TreeViewItemEventArgs>((view, args) => args))) : tree;
        });
        var cellProgram = new Program<int, string, IGridColumn>(() => 0, (message, count) => count + 1, count =>
            GridColumnModifiers.dataCell(Column<string>(count.ToString()), CustomCell(null, count < 2 ? "edit" : null)));
        var tree = (EtoTreeView)treeProgram.Start();
        var cell = (EtoCustomCell)((EtoGridColumn)cellProgram.Start()).DataCell;

        // Round 0 raises each count to 1 and round 1 to 2; in round 2 both handlers are gone, so
        // both counts stay at 2.
        for (var i = 0; i < 3; i++)
        {
            Callback<EtoTreeView.ICallback>(tree).OnActivated(tree, new TreeViewItemEventArgs(items[0]));
            Callback<EtoCustomCell.ICallback>(cell).OnBeginEdit(cell, Row(i));
        }

        Assert.Equal((2, 2), (treeProgram.Model, cellProgram.Model));
    }

    [Fact]
    public void A_custom_cells_create_cell_function_is_replaced_on_re_render_and_cleared_when_removed()
    {
        var (program, column) = Start<string, IGridColumn, EtoGridColumn>("first", model =>
            GridColumnModifiers.dataCell(Column<string>(model), CustomCell(model == null ? null : args => new Label { Text = model }, null)));
        var cell = (EtoCustomCell)column.DataCell;

        program.Dispatch("second");
        // The label created after the re-render reads "second", so the create function from the
        // newer view is used.
        Assert.Equal("second", ((Label)Callback<EtoCustomCell.ICallback>(cell).OnCreateCell(cell, Row(0))).Text);

        program.Dispatch(null);
        Assert.Null(cell.CreateCell);
    }
}
