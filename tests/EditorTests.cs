/*
 * Tests for the property grid, the themed collection editor and the collection editor widgets.
 * Each test turns a view function into a Program, starts it, then drives the Eto control directly,
 * through its platform callbacks or by dispatching messages, and checks both the control and the
 * model. Property-grid edits need a running Eto application and a loaded grid. Show attaches the
 * grid natively and waits for its tree, Properties flattens that tree to its leaf rows, and Edit
 * performs the create, configure and type steps a platform would. Count gives a model that only
 * counts messages, so a doubled or dropped dispatch shows up in the number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using CollectionEditor = Fabulous.Eto.CollectionEditor;
using CustomCell = Eto.Forms.CustomCell;
using EtoCollectionEditor = Eto.Forms.CollectionEditor;
using EtoThemedCollectionEditor = Eto.Forms.ThemedControls.ThemedCollectionEditor;
using EtoThemedPropertyGrid = Eto.Forms.ThemedControls.ThemedPropertyGrid;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;
using ThemedPropertyGrid = Fabulous.Eto.ThemedPropertyGrid;
using WidgetAttributes = Fabulous.Eto.Widget;
using TextBox = Eto.Forms.TextBox;
using SegmentedButton = Eto.Forms.SegmentedButton;
using SegmentedItem = Eto.Forms.SegmentedItem;
using GridView = Eto.Forms.GridView;

public class EditorTests : Views
{
    public class Person
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Registers Label under a widget key once per test class; the extra-content test builds its
    /// label from this key.
    /// </summary>
    static readonly int LabelKey = Widgets.register<Label>();

    /// <summary>
    /// A builder carrying only the widget key, with no scalar, widget or collection attributes; the
    /// modifiers and AddScalar calls below add attributes to it.
    /// </summary>
    static WidgetBuilder<M, X> New<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// Wraps a value as an F# option; passing null where such an option is expected means None.
    /// </summary>
    static FSharpOption<T> Some<T>(T value) => FSharpOption<T>.Some(value);

    /// <summary>Eto's themed editors read the running application, which a program creates first (on the current platform: detection can return one a previous test replaced).</summary>
    static void Application()
    {
        if (Eto.Forms.Application.Instance == null)
            new Eto.Forms.Application(Eto.Platform.Instance);
    }

    /// <summary>
    /// Only the selected object is always set; every other argument left null stays None. The
    /// show-categories handler drops the event args, so the message is built from the new value
    /// alone.
    /// </summary>
    static WidgetBuilder<M, IThemedPropertyGrid> Grid<M>(object selectedObject, Func<EtoThemedPropertyGrid, PropertyValueChangedEventArgs, M> onPropertyValueChanged = null, FSharpOption<bool> showCategories = null, Func<bool, M> onShowCategoriesChanged = null) =>
        ThemedPropertyGridBuilders.ThemedPropertyGrid<M, IContextMenu, IControl, ICursor>(
            contentWidget: null, selectedObjects: null, useValueTypeDefaults: null, selectedObject: Some(selectedObject), showCategories: showCategories, showDescription: null,
            onPropertyValueChanged: onPropertyValueChanged == null ? null : Some(FuncConvert.FromFunc(onPropertyValueChanged)),
            onShowCategoriesChanged: onShowCategoriesChanged == null ? null : Some(FuncConvert.FromFunc<bool, EventArgs, M>((value, args) => onShowCategoriesChanged(value))),
            contextMenuWidget: null, cursorWidget: null);

    /// <summary>A program whose messages are counted, so that a message dispatched twice shows.</summary>
    static (Program<int, M, X> program, T root) Count<M, X, T>(Func<int, WidgetBuilder<M, X>> view)
    {
        // The update ignores the message and adds one, so the model always equals the number of
        // messages dispatched since Start.
        var program = new Program<int, M, X>(() => 0, (message, count) => count + 1, view);
        return (program, (T)program.Start());
    }

    /// <summary>Loads the grid as a native host shows it: the grid then lists the selected object's properties from a worker thread.</summary>
    static TreeGridView Show(EtoThemedPropertyGrid grid)
    {
        Application();
        // Native attachment is what makes the grid fill its tree; without it the DataStore stays
        // null.
        grid.AttachNative();
        var tree = grid.Children.OfType<TreeGridView>().Single();
        // Polls for up to 5000 ms because the data store is set from another thread; the test
        // fails if it never appears.
        Assert.True(SpinWait.SpinUntil(() => tree.DataStore != null, 5000));
        return tree;
    }

    /// <summary>
    /// Returns the leaves only: an item without children is itself a property row, while a category
    /// is replaced by its descendants. For example, a root holding one category that holds Name
    /// yields just the Name row.
    /// </summary>
    static IEnumerable<TreeGridItem> Properties(TreeGridItem item) =>
        item.Children.Count == 0 ? new[] { item } : item.Children.Cast<TreeGridItem>().SelectMany(Properties);

    /// <summary>What a platform does when the user types into a property's cell: it creates the cell's editor, whose new text the platform reports.</summary>
    static void Edit(TreeGridView tree, TreeGridItem property, string text)
    {
        // The second column's data cell is taken as the value column; the cast throws if that cell
        // is not a CustomCell.
        var cell = (CustomCell)tree.Columns[1].DataCell;
        // Arguments for row 0, column 1, in the Editing state, with the property item as the
        // cell's item.
        var args = new CellEventArgs(tree, cell, 0, 1, property, CellStates.Editing, null);
        var editor = (TextBox)Callback<CustomCell.ICallback>(cell).OnCreateCell(cell, args);
        // Configuring must follow creation so that the editor is tied to this property before its
        // text changes.
        Callback<CustomCell.ICallback>(cell).OnConfigureCell(cell, args, editor);
        editor.Text = text;
    }

    [Fact]
    public void A_property_grid_shows_its_selected_object_and_an_edit_dispatches_the_changed_property()
    {
        var person = new Person { Name = "Ann" };
        var (program, grid) = Start<string, IThemedPropertyGrid, EtoThemedPropertyGrid>("", model =>
            Grid<string>(person, (g, args) => $"{args.PropertyName}: {args.OldValue} -> {((Person)args.Item).Name}"));
        Assert.Same(person, grid.SelectedObject);

        var tree = Show(grid);
        Edit(tree, Properties((TreeGridItem)tree.DataStore).Single(), "Bo");

        Assert.Equal("Name: Ann -> Bo", program.Model);
    }

    [Fact]
    public void Show_categories_is_set_by_the_view_and_a_change_made_elsewhere_dispatches_the_new_value()
    {
        // The model pairs the shown flag with a message count; each message sets the flag and adds
        // one to the count.
        var program = new Program<(bool shown, int messages), bool, IThemedPropertyGrid>(() => (false, 0), (shown, model) => (shown, model.messages + 1), model =>
            Grid<bool>(new Person(), showCategories: Some(model.shown), onShowCategoriesChanged: shown => shown));
        var grid = (EtoThemedPropertyGrid)program.Start();
        Assert.False(grid.ShowCategories);

        // A change made on the control itself raises the event, giving the message true and the
        // model (true, 1).
        grid.ShowCategories = true;
        Assert.Equal((true, 1), program.Model);

        // The view turns them off itself: that change is not sent back as a message.
        program.Dispatch(false);
        Assert.False(grid.ShowCategories);
        // The count is 2, not 3: the dispatch made one message and applying false to the grid
        // produced none.
        Assert.Equal((false, 2), program.Model);
    }

    [Fact]
    public void A_property_edit_dispatches_once_after_re_renders_and_not_once_the_view_drops_the_handler()
    {
        // The handler is present while the count is below 3, so it is present after the two
        // re-renders and gone after the first edit.
        var (program, grid) = Count<string, IThemedPropertyGrid, EtoThemedPropertyGrid>(count =>
            Grid<string>(new Person(), count < 3 ? (g, args) => args.PropertyName : null));
        program.Dispatch("re-render");
        program.Dispatch("re-render");
        var tree = Show(grid);
        var property = Properties((TreeGridItem)tree.DataStore).Single();

        Edit(tree, property, "Ann");
        // Two re-render messages plus one edit give 3; a handler kept once per re-render would
        // give more.
        Assert.Equal(3, program.Model);

        Edit(tree, property, "Bo");
        // The first edit raised the count to 3, which removed the handler, so this edit dispatches
        // nothing.
        Assert.Equal(3, program.Model);
    }

    [Fact]
    public void Grid_settings_take_their_values_keep_re_registered_selected_objects_and_reset_when_removed()
    {
        var people = new object[] { new Person(), new Person() };
        var person = new Person();
        var (program, grid) = Start<bool, IThemedPropertyGrid, EtoThemedPropertyGrid>(true, set =>
        {
            var grid = New<bool, IThemedPropertyGrid>(ThemedPropertyGrid.WidgetKey);
            // The true view sets three attributes; the false view keeps only a single selected
            // object.
            return set
                ? ThemedPropertyGridModifiers.showDescription(ThemedPropertyGridModifiers.useValueTypeDefaults(ThemedPropertyGridModifiers.selectedObjects(grid, people), true), true)
                : ThemedPropertyGridModifiers.selectedObject(grid, person);
        });
        Assert.Equal(people, grid.SelectedObjects);
        Assert.Equal((true, true), (grid.UseValueTypeDefaults, grid.ShowDescription));

        // Each view registers the selected objects under a new attribute: the old one is removed before the new one is set.
        program.Dispatch(true);
        Assert.Equal(people, grid.SelectedObjects);

        program.Dispatch(false);
        // With the attributes removed, UseValueTypeDefaults reads false while ShowDescription
        // reads true.
        Assert.Equal((person, false, true), (grid.SelectedObject, grid.UseValueTypeDefaults, grid.ShowDescription));
    }

    [Fact]
    public void A_themed_collection_editor_lists_its_data_store_and_adds_an_item_of_its_element_type()
    {
        Application();
        var people = new List<object> { new Person { Name = "Ann" } };
        // Positional arguments: the fourth and fifth set the data store and the element type; the
        // rest stay None.
        var (program, editor) = Start<int, IThemedCollectionEditor, EtoThemedCollectionEditor>(0, model =>
            ThemedCollectionEditorBuilders.CreateThemedCollectionEditor<int, IControl, IContextMenu, IControl, ICursor>(null, null, Some<IEnumerable<object>>(people), Some(typeof(Person)), null, null));
        var list = editor.Children.OfType<GridView>().Single();
        Assert.Equal(people, list.DataStore);

        // The first item of the editor's only segmented button is the one clicked to add an item.
        var add = editor.Children.OfType<SegmentedButton>().Single().Items[0];
        Callback<SegmentedItem.ICallback>(add).OnClick(add, EventArgs.Empty);

        Assert.Equal(2, list.DataStore.Count());
        // The added item is created from the element type given to the builder.
        Assert.IsType<Person>(editor.DataStore.Last());

        // A view with the same data store keeps the row the user selected.
        list.SelectedRow = 1;
        program.Dispatch(1);
        Assert.Equal(1, list.SelectedRow);
    }

    [Fact]
    public void Extra_content_is_created_updated_in_place_and_removed()
    {
        Application();
        var (program, editor) = Start<string, IThemedCollectionEditor, EtoThemedCollectionEditor>("first", id =>
            ThemedCollectionEditorBuilders.CreateThemedCollectionEditor<string, IControl, IContextMenu, IControl, ICursor>(
                id == null ? null : Some(New<string, IControl>(LabelKey).AddScalar(WidgetAttributes.ID.WithValue(id))), null, null, null, null, null));
        var extra = Assert.IsType<Label>(editor.ExtraContent);
        Assert.Equal("first", extra.ID);

        program.Dispatch("second");
        // Same key, so the existing label is updated rather than replaced.
        Assert.Same(extra, editor.ExtraContent);
        Assert.Equal("second", extra.ID);

        program.Dispatch(null);
        Assert.Null(editor.ExtraContent);
    }

    [Fact]
    public void A_collection_editor_keeps_its_data_store_over_re_renders_and_resets_a_removed_element_type()
    {
        var people = new List<object> { new Person() };
        var (program, editor) = Start<bool, ICollectionEditor, EtoCollectionEditor>(true, typed =>
            CollectionEditorBuilders.CollectionEditor<bool, ICursor>(Some<IEnumerable<object>>(people), typed ? Some(typeof(Person)) : null, null));

        program.Dispatch(false);

        // Dropping the element type resets it to null, while the data store list is still the same
        // instance.
        Assert.Equal(((object)people, null), ((object)editor.DataStore, editor.ElementType));
    }
}
