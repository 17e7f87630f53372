/*
 * These tests check that Fabulous.Eto list widgets (drop-downs, enum drop-downs, list boxes, check
 * box lists, and enum check box and radio button lists) show their data and selection, send the
 * user's choice as a message, and update the same control when rendered again. Most tests use
 * Views.Start, so the dispatched value becomes the model; two build a Program directly with their
 * own update function. User actions are imitated by setting Eto properties, calling the list box's
 * platform callback, or invoking OnAddValue through reflection. The enum check box and radio lists
 * are run in an application first, so their items exist before values are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using Form = Eto.Forms.Form;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class ListTests : Views
{
    /// <summary>
    /// Shade has three values and Size has two. Being separate enum types, they let the tests check
    /// that moving from one to the other replaces the drop-down.
    /// </summary>
    public enum Shade { Light, Medium, Dark }

    public enum Size { Small, Large }

    // The enum definitions register a new attribute at each call: a program asks once for its type.
    static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Shade> SelectedShade = EnumDropDown.SelectedValue<Shade>();
    /// <summary>
    /// SelectedSize gives the Size drop-down its value in the switching test. AddShade is the
    /// handler attribute for AddValue: it takes the control and the event args and returns the
    /// message.
    /// </summary>
    static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<Size> SelectedSize = EnumDropDown.SelectedValue<Size>();
    static readonly ScalarAttributeDefinitions.SimpleScalarAttributeDefinition<FSharpFunc<EnumDropDown<Shade>, FSharpFunc<AddValueEventArgs<Shade>, object>>> AddShade = EnumDropDown.AddValue<Shade>();

    static WidgetBuilder<M, X> Empty<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// The two-argument delegate becomes a curried FSharpFunc that returns the program's message
    /// type M, whereas Views.Fn always returns object.
    /// </summary>
    static FSharpFunc<A, FSharpFunc<B, M>> On<A, B, M>(Func<A, B, M> fn) => FuncConvert.FromFunc(fn);

    /// <summary>What a platform does when the control is shown: Eto lays out its items.</summary>
    static void Load(Eto.Forms.Control control)
    {
        // The Application is created and not kept. After AttachNative, the check box list test
        // reads CheckBox children from list.Children.
        new Eto.Forms.Application(control.Platform);
        control.AttachNative();
    }

    [Fact]
    public void A_drop_down_shows_its_data_store_and_dispatches_the_index_the_user_picks()
    {
        var items = new object[] { "red", "green", "blue" };
        // The model is the selected index, so 1 shows "green". The handler passes the picked index
        // on as the message, so setting SelectedIndex to 2 makes the model 2, and the same
        // DropDown stays as the form's content.
        var (program, form) = Start<int, IForm, Form>(1, index =>
            FormBuilders.Form<int, IDropDown>(
                ListControlModifiers.selectedIndex(
                    ListControlModifiers.dataStore(Empty<int, IDropDown>(Fabulous.Eto.DropDown.WidgetKey), items),
                    index,
                    On<int, EventArgs, int>((picked, args) => picked))));
        var dropDown = Assert.IsType<Eto.Forms.DropDown>(form.Content);
        Assert.Equal((items, 1, "green"), (dropDown.DataStore, dropDown.SelectedIndex, dropDown.SelectedValue));

        dropDown.SelectedIndex = 2;

        Assert.Equal(2, program.Model);
        Assert.Same(dropDown, form.Content);
    }

    [Fact]
    public void An_enum_drop_down_lists_the_values_of_its_enum_type_and_shows_the_selected_one()
    {
        // Starting at Medium, the data store holds 3 entries, one per Shade value. Dispatching
        // Dark must update the same control. The AddShade handler returns args.Value, so invoking
        // OnAddValue with Light makes the model Light.
        var (program, form) = Start<Shade, IForm, Form>(Shade.Medium, shade =>
            FormBuilders.Form<Shade, IControl>(
                Empty<Shade, IControl>(EnumDropDown.WidgetKey<Shade>()).AddScalar(SelectedShade.WithValue(shade)).AddScalar(AddShade.WithValue(Fn<EnumDropDown<Shade>, AddValueEventArgs<Shade>>((_, args) => args.Value)))));
        var dropDown = Assert.IsType<EnumDropDown<Shade>>(form.Content);
        Assert.Equal(3, dropDown.DataStore.Count());
        Assert.Equal(Shade.Medium, dropDown.SelectedValue);

        program.Dispatch(Shade.Dark);

        Assert.Same(dropDown, form.Content);
        Assert.Equal(Shade.Dark, dropDown.SelectedValue);

        // The user adds a value: the drop-down's own AddValue event sends it as the message.
        typeof(EnumDropDown<Shade>).GetMethod("OnAddValue", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dropDown, new object[] { new AddValueEventArgs<Shade>(Shade.Light, true) });
        Assert.Equal(Shade.Light, program.Model);
    }

    [Fact]
    public void An_enum_drop_down_goes_back_to_the_first_value_when_its_value_is_removed_and_is_replaced_for_another_enum_type()
    {
        // A Shade model gives a Shade drop-down with that value, and a Size model gives a Size
        // drop-down. Anything else, null here, gives a Shade drop-down with no SelectedValue.
        // Dispatching null keeps the control and falls back to Light, the first value. Size.Large
        // changes the widget key, so a new EnumDropDown<Size> replaces the old control.
        var (program, form) = Start<object, IForm, Form>(Shade.Dark, model =>
            FormBuilders.Form<object, IControl>(model switch
            {
                Shade shade => Empty<object, IControl>(EnumDropDown.WidgetKey<Shade>()).AddScalar(SelectedShade.WithValue(shade)),
                Size size => Empty<object, IControl>(EnumDropDown.WidgetKey<Size>()).AddScalar(SelectedSize.WithValue(size)),
                _ => Empty<object, IControl>(EnumDropDown.WidgetKey<Shade>()),
            }));
        var dropDown = Assert.IsType<EnumDropDown<Shade>>(form.Content);

        program.Dispatch(null);
        Assert.Same(dropDown, form.Content);
        Assert.Equal(Shade.Light, dropDown.SelectedValue);

        program.Dispatch(Size.Large);
        Assert.Equal(Size.Large, Assert.IsType<EnumDropDown<Size>>(form.Content).SelectedValue);
    }

    [Fact]
    public void A_list_box_with_items_dispatches_the_item_the_user_activates()
    {
        var items = new object[] { "one", "two", "three" };
        // The builder's arguments are two nulls, an activation handler that returns the selected
        // value as a string, and then context menu, font and cursor widgets. Selecting index 1 and
        // calling OnActivated through the callback, as a platform would, makes the model "two".
        var (program, form) = Start<string, IForm, Form>("none", model =>
            FormBuilders.Form<string, IListBox>(
                ListControlModifiers.dataStore(
                    ListBoxBuilders.ListBox<string, IContextMenu, IFont, ICursor>(
                        null, null,
                        FSharpOption<FSharpFunc<Eto.Forms.ListBox, FSharpFunc<EventArgs, string>>>.Some(On<Eto.Forms.ListBox, EventArgs, string>((list, args) => (string)list.SelectedValue)),
                        Empty<string, IContextMenu>(Fabulous.Eto.ContextMenu.WidgetKey),
                        Empty<string, IFont>(FontWidget.WidgetKey),
                        Empty<string, ICursor>(CursorWidget.WidgetKey)),
                    items)));
        var listBox = Assert.IsType<Eto.Forms.ListBox>(form.Content);
        Assert.Same(items, listBox.DataStore);
        Assert.IsType<Eto.Forms.ContextMenu>(listBox.ContextMenu);
        Assert.NotNull(listBox.Font);

        listBox.SelectedIndex = 1;
        Callback<Eto.Forms.ListBox.ICallback>(listBox).OnActivated(listBox, EventArgs.Empty);

        Assert.Equal("two", program.Model);
        Assert.Same(listBox, form.Content);
    }

    [Fact]
    public void A_list_box_activation_dispatches_once_after_re_renders_and_not_once_its_handler_is_gone()
    {
        // This update adds each message to the count. The handler always sends 1 but is only
        // present while the count is below 2. Two activations take the count from 0 to 1 to 2, so
        // each sends exactly once even after a render. At 2 the view has no handler, and the third
        // activation leaves the model at 2.
        var program = new Program<int, int, IListBox>(() => 0, (step, count) => count + step, count =>
            ListBoxBuilders.ListBox<int, IContextMenu, IFont, ICursor>(
                null, null,
                count < 2 ? FSharpOption<FSharpFunc<Eto.Forms.ListBox, FSharpFunc<EventArgs, int>>>.Some(On<Eto.Forms.ListBox, EventArgs, int>((list, args) => 1)) : null,
                null, null, null));
        var listBox = (Eto.Forms.ListBox)program.Start();
        void Activate() => Callback<Eto.Forms.ListBox.ICallback>(listBox).OnActivated(listBox, EventArgs.Empty);

        Activate();
        Activate();
        Assert.Equal(2, program.Model);

        Activate();
        Assert.Equal(2, program.Model);
    }

    [Fact]
    public void A_check_box_list_checks_the_selected_keys_and_dispatches_the_keys_the_user_checks()
    {
        var items = new[] { new ListItem { Text = "Apples", Key = "a" }, new ListItem { Text = "Pears", Key = "p" } };
        // The update turns the checked keys into an array, and the model starts as ["p"], so after
        // Load only Pears is checked. Checking Apples sends ["a","p"], in item order.
        var program = new Program<string[], IEnumerable<string>, ICheckBoxList>(() => new[] { "p" }, (keys, _) => keys.ToArray(), keys =>
            CheckBoxListModifiers.selectedKeys(
                CheckBoxListModifiers.dataStore(Empty<IEnumerable<string>, ICheckBoxList>(Fabulous.Eto.CheckBoxList.WidgetKey), items),
                keys,
                On<IEnumerable<string>, EventArgs, IEnumerable<string>>((selected, args) => selected)));
        var list = (Eto.Forms.CheckBoxList)program.Start();
        Load(list);
        var boxes = list.Children.OfType<Eto.Forms.CheckBox>().ToArray();
        Assert.Equal(new bool?[] { false, true }, boxes.Select(box => box.Checked));

        boxes[0].Checked = true;

        Assert.Equal(new[] { "a", "p" }, program.Model);
        Assert.Equal(new[] { "a", "p" }, list.SelectedKeys);

        // A view with the same data store and keys keeps the check boxes as they are.
        program.Dispatch(new[] { "a", "p" });
        Assert.Equal(boxes, list.Children.OfType<Eto.Forms.CheckBox>());
    }

    [Fact]
    public void An_enum_check_box_list_made_by_its_builder_in_a_shown_form_checks_its_values_dispatches_the_users_and_unchecks_all_when_they_are_removed()
    {
        // The model starts as null, and OptionModule.OfObj turns null into None, so no values are
        // set at first. The SelectedValuesChanged handler casts the list to
        // EnumCheckBoxList<Shade> and sends its SelectedValues as an array.
        var (program, application) = Start<Shade[], IApplication, Eto.Forms.Application>(null, shades =>
            ApplicationBuilders.jqm<Shade[], IForm>(FormBuilders.Form<Shade[], IEnumCheckBoxList1>(
                EnumCheckBoxList1Builders.hvy<Shade[], IContextMenu, IControl, ICursor, Shade>(null, OptionModule.OfObj<IEnumerable<Shade>>(shades), null, null, null, null, null, null)
                    .AddScalar(Fabulous.Eto.CheckBoxList.SelectedValuesChanged.WithValue(Fn<Eto.Forms.CheckBoxList, EventArgs>((list, args) => ((EnumCheckBoxList<Shade>)list).SelectedValues.ToArray()))))));
        application.Run(application.MainForm);
        // Eto makes the list's items when it loads: values come once the form is shown.
        program.Dispatch(new[] { Shade.Light, Shade.Dark });
        var boxes = Assert.IsType<EnumCheckBoxList<Shade>>(application.MainForm.Content).Children.OfType<Eto.Forms.CheckBox>().ToArray();
        // Dispatching Light and Dark checks the first and third boxes, giving [true, false, true].
        Assert.Equal(new bool?[] { true, false, true }, boxes.Select(box => box.Checked));

        boxes[1].Checked = true;
        // Checking the Medium box sends all three selected values in enum order.
        Assert.Equal(new[] { Shade.Light, Shade.Medium, Shade.Dark }, program.Model);

        // Dispatching null again passes None for the values, and every box is expected to end up
        // unchecked.
        program.Dispatch(null);
        Assert.All(boxes, box => Assert.False(box.Checked));
    }

    [Fact]
    public void A_shown_enum_radio_button_list_made_by_its_builder_selects_its_value()
    {
        // The list starts at Dark, so after Run the one checked radio button's Text is "Dark".
        // Dispatching Light must update the same list rather than replace it.
        var (program, application) = Start<Shade, IApplication, Eto.Forms.Application>(Shade.Dark, shade =>
            ApplicationBuilders.jqm<Shade, IForm>(FormBuilders.Form<Shade, IEnumRadioButtonList1>(
                EnumRadioButtonList1Builders.CreateEnumRadioButtonList1<Shade, IContextMenu, IControl, ICursor, Shade>(null, shade, null, null, null, null, null))));
        application.Run(application.MainForm);

        var list = Assert.IsType<EnumRadioButtonList<Shade>>(application.MainForm.Content);
        Assert.Equal(Shade.Dark, list.SelectedValue);
        Assert.Equal("Dark", list.Children.OfType<RadioButton>().Single(button => button.Checked).Text);

        program.Dispatch(Shade.Light);

        Assert.Same(list, application.MainForm.Content);
        Assert.Equal(Shade.Light, list.SelectedValue);
    }
}
