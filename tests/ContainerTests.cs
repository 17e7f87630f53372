/*
 * Checks that container widgets create their child controls, keep or replace them across renders,
 * and send messages from their events. Children are plain Label or Button widgets registered here
 * and told apart by ID, so a test can see whether a render kept, changed or replaced a child
 * object. Each test starts a Program through Start, raises an event or dispatches a model, and
 * then checks the model and the live controls.
 */
using System;
using System.Linq;
using Eto.Forms;
using Fabulous;
using Fabulous.Eto;
using Microsoft.FSharp.Core;
using Expander = Eto.Forms.Expander;
using GroupBox = Eto.Forms.GroupBox;
using Splitter = Eto.Forms.Splitter;
using TabPage = Eto.Forms.TabPage;
using TabControl = Eto.Forms.TabControl;
using SplitterWidget = Fabulous.Eto.Splitter;
using TabControlWidget = Fabulous.Eto.TabControl;
using ScalarList = StackAllocatedCollections.StackList.StackList<Fabulous.ScalarAttribute>;

public class ContainerTests : Views
{
    /// <summary>
    /// Widget keys for plain Label and Button controls, registered once; they differ so that a
    /// child can switch key between renders.
    /// </summary>
    static readonly int LabelKey = Widgets.register<Label>();
    static readonly int ButtonKey = Widgets.register<Eto.Forms.Button>();

    static WidgetBuilder<M, X> Empty<M, X>(int key) =>
        new WidgetBuilder<M, X>(key, (ScalarList.empty(), FSharpValueOption<WidgetAttribute[]>.ValueNone, FSharpValueOption<WidgetCollectionAttribute[]>.ValueNone));

    /// <summary>
    /// A key below zero, the default, picks the label.
    /// </summary>
    static WidgetBuilder<M, IControl> Child<M>(string id, int key = -1) =>
        Empty<M, IControl>(key < 0 ? LabelKey : key).AddScalar(Fabulous.Eto.Widget.ID.WithValue(id));

    static FSharpOption<T> Some<T>(T value) => FSharpOption<T>.Some(value);

    [Fact]
    public void A_splitter_shows_two_panels_at_its_position_and_a_move_sends_the_new_position()
    {
        // The position and the move handler share one scalar, so the splitter shows the model's
        // position and a move sends the new position as the message.
        var (program, splitter) = Start<int, IControl, Splitter>(100, position =>
            Empty<int, IControl>(SplitterWidget.WidgetKey)
                .AddScalar(SplitterWidget.PositionWithEvent.WithValue(ValueEventData.create(Some(position), Some(Fn<int, EventArgs>((moved, _) => moved)))))
                .AddWidget(new WidgetAttribute(SplitterWidget.Panel1.Key, Child<int>("left").Compile()))
                .AddWidget(new WidgetAttribute(SplitterWidget.Panel2.Key, Child<int>("right").Compile())));
        Assert.Equal(("left", "right", 100), (splitter.Panel1.ID, splitter.Panel2.ID, splitter.Position));

        splitter.Position = 150;
        // Moving to 150 and raising the platform callback sends 150, and the model becomes 150.
        Callback<Splitter.ICallback>(splitter).OnPositionChanged(splitter, EventArgs.Empty);

        Assert.Equal(150, program.Model);
    }

    [Fact]
    public void A_group_box_shows_its_text_font_and_content_and_follows_a_new_text()
    {
        // The group box gets content, text and a font child; only the text changes between
        // renders.
        var (program, group) = Start<string, IGroupBox, GroupBox>("first", text =>
            GroupBoxBuilders.GroupBox<string, IFont, IContextMenu, IControl, ICursor>(
                Some(Child<string>("content")), Some(text), null, Some(Empty<string, IFont>(FontWidget.WidgetKey)), null, null));
        var (content, font) = (group.Content, group.Font);
        Assert.Equal(("first", "content"), (group.Text, content.ID));
        Assert.NotNull(font);

        // The content and the font keep their keys, so both objects are kept and only the text is
        // updated.
        program.Dispatch("second");

        Assert.Equal("second", group.Text);
        Assert.Same(content, group.Content);
        Assert.Same(font, group.Font);
    }

    [Fact]
    public void An_expander_shows_its_header_and_content_and_sends_its_new_expanded_state()
    {
        // The header's ID includes the expanded state, so it changes on the re-render while the
        // content stays the same.
        var (program, expander) = Start<bool, IExpander, Expander>(false, expanded =>
            ExpanderBuilders.CreateExpander<bool, IControl, IContextMenu, IControl, ICursor>(
                Some(Child<bool>("header " + expanded)), Some(Child<bool>("content")), Some(expanded), Some(FuncConvert.FromFunc<bool, EventArgs, bool>((value, _) => value)), null, null));
        var header = expander.Header;
        Assert.Equal(("header False", "content", false), (header.ID, expander.Content.ID, expander.Expanded));

        expander.Expanded = true;
        // The handler sends the new expanded value, so the model becomes true; the header is
        // diffed in place, keeping the same object but taking the new ID.
        Callback<Expander.ICallback>(expander).OnExpandedChanged(expander, EventArgs.Empty);

        Assert.True(program.Model);
        Assert.Same(header, expander.Header);
        Assert.Equal("header True", header.ID);
    }

    [Fact]
    public void A_tab_control_holds_two_pages_with_their_text_and_content_and_selecting_the_second_sends_its_click_message()
    {
        // Each page's click handler sends the page text plus " clicked".
        static WidgetBuilder<string, ITabPage> Page(string text) => TabPageBuilders.CreateTabPage<string, IContextMenu, IControl, ICursor>(
            Some(Child<string>(text + " content")), Some(text), null, Some(FuncConvert.FromFunc<TabPage, EventArgs, string>((clicked, _) => clicked.Text + " clicked")), null, null);
        // The view ignores the model; two pages fill the Pages collection.
        var (program, tabs) = Start<string, IControl, TabControl>("", _ =>
            new CollectionBuilder<string, IControl, ITabPage>(TabControlWidget.WidgetKey, ScalarList.empty(), TabControlWidget.Pages).Add(Page("first")).Add(Page("second")).Build());
        Assert.Equal(new[] { "first first content", "second second content" }, tabs.Pages.Select(page => page.Text + " " + page.Content.ID));

        // Selecting index 1 and raising the callback sends the second page's click message.
        tabs.SelectedIndex = 1;
        Callback<TabControl.ICallback>(tabs).OnSelectedIndexChanged(tabs, EventArgs.Empty);

        Assert.Equal("second clicked", program.Model);
    }

    [Fact]
    public void A_child_of_the_same_key_is_diffed_in_place_one_of_another_key_replaces_it_and_a_removed_one_empties_the_slot()
    {
        // At step 0 both panels are labels. At step 1 the left label takes a new ID and the right
        // one becomes a Button. At step 2 the left panel is dropped.
        var (program, splitter) = Start<int, IControl, Splitter>(0, step =>
        {
            var view = Empty<int, IControl>(SplitterWidget.WidgetKey)
                .AddWidget(new WidgetAttribute(SplitterWidget.Panel2.Key, Child<int>("right", step == 0 ? LabelKey : ButtonKey).Compile()));
            return step == 2 ? view : view.AddWidget(new WidgetAttribute(SplitterWidget.Panel1.Key, Child<int>("left " + step).Compile()));
        });
        var (left, right) = (splitter.Panel1, splitter.Panel2);

        // Panel1 keeps its key, so its label is kept with the new ID; Panel2 changes key from
        // label to button, so a new Button replaces it.
        program.Dispatch(1);

        Assert.Same(left, splitter.Panel1);
        Assert.Equal("left 1", left.ID);
        Assert.IsType<Eto.Forms.Button>(splitter.Panel2);
        Assert.Equal("right", splitter.Panel2.ID);

        // The new widget has no Panel1, so removing it empties the slot.
        program.Dispatch(2);

        Assert.Null(splitter.Panel1);
    }
}
